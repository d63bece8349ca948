using System;
using System.Configuration;
using System.Security;
using System.Security.Permissions;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel.Design.Serialization;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Formatters.Soap;
using System.IO;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;



namespace Infragistics.Win.UltraWinSchedule
{
    using System.Drawing.Imaging;
	using System.Text;
	public partial class UltraCalendarInfo : Component, IUltraLicensedComponent, IPersistComponentSettings
    {
		#region Properties

		#region Protected

        /// <summary>
        /// Returns a common handler for SubObject's PropChange event.
        /// </summary>
        protected Infragistics.Shared.SubObjectPropChangeEventHandler SubObjectPropChangeHandler
        {
            get
            {
                // One cached delegate is reused for every sub-object subscription, so a later
                // unhook with this property removes exactly the handler that was attached.
                if (subObjectPropChangeHandler == null)
                {
                    subObjectPropChangeHandler = new Infragistics.Shared.SubObjectPropChangeEventHandler(this.OnSubObjectPropChanged);
                }

                return subObjectPropChangeHandler;
            }
        }

		#endregion // Protected

		#endregion // Properties

		#region Nested ApplicationSettingsBase Class

		private class UltraCalendarInfoApplicationSettings : ApplicationSettingsBase
		{
			UltraCalendarInfo owner = null;

            public UltraCalendarInfoApplicationSettings(UltraCalendarInfo owner, string settingsKey)
            {
				this.owner = owner;
                // An empty key leaves the default SettingsKey in place. A null key throws
                // NullReferenceException here, so the key must be non-null.
                if (settingsKey.Length > 0)
                    this.SettingsKey = settingsKey;
            }

			[UserScopedSetting()]
			[SettingsSerializeAs(SettingsSerializeAs.Binary)]
			public byte[] BinaryData
            {
                get
                {
					// A property that has never been saved reads as null. The loader checks for
					// null and for an empty length before using it.
					return (byte[])this["BinaryData"];
                }

                set
                {
					this["BinaryData"] = value;
                }
            }

			[UserScopedSetting()]
			[SettingsSerializeAs(SettingsSerializeAs.Xml)]
			public string XmlData
            {
                get
                {
					return (string)this["XmlData"];
                }

                set
                {
					this["XmlData"] = value;
                }
            }

		}

		#endregion // ApplicationSettingsBase Class

		#region Type Safe Event Firing Methods

		internal void FireValidateAppointment(ValidateAppointmentEventArgs e)
		{
            this.OnValidateAppointment(e);
        }

		internal void FireAfterCloseAppointmentDialog(Appointment appointment)
		{
		    AppointmentEventArgs e = new AppointmentEventArgs(appointment);
            this.OnAfterCloseAppointmentDialog(e);
        }

		internal void FireInitializeDay(InitializeDayEventArgs e)
		{
            this.OnInitializeDay(e);
        }

		internal void FireInitializeMonth(InitializeMonthEventArgs e)
		{
            this.OnInitializeMonth(e);
        }

		internal void FireInitializeWeek(InitializeWeekEventArgs e)
		{
            this.OnInitializeWeek(e);
        }

		internal void FireInitializeYear(InitializeYearEventArgs e)
		{
            this.OnInitializeYear(e);
        }

		internal void FireAfterCloseReminderDialog()
		{
		    EventArgs e = new EventArgs();
            this.OnAfterCloseReminderDialog(e);
        }

		internal void FireBeforeInvokeAppointmentAction(CancelableAppointmentEventArgs e)
		{
            this.OnBeforeInvokeAppointmentAction(e);
        }

		internal void FireAfterInvokeAppointmentAction(AppointmentEventArgs e)
		{
            this.OnAfterInvokeAppointmentAction(e);
        }

		internal void FireBeforeSelectedNotesChange(BeforeSelectedNotesEventArgs e)
		{
            this.OnBeforeSelectedNotesChange(e);
        }

		internal void FireAfterSelectedNotesChange(EventArgs e)
		{
            this.OnAfterSelectedNotesChange(e);
        }

		internal void FireBeforeSelectedAppointmentsChange(BeforeSelectedAppointmentsEventArgs e)
		{
            this.OnBeforeSelectedAppointmentsChange(e);
        }

		internal void FireAfterSelectedAppointmentsChange(EventArgs e)
		{
            this.OnAfterSelectedAppointmentsChange(e);
        }
        
		internal void FireBeforeSelectedHolidaysChange(BeforeSelectedHolidaysEventArgs e)
		{
            this.OnBeforeSelectedHolidaysChange(e);
        }

		internal void FireAfterSelectedHolidaysChange(EventArgs e)
		{
            this.OnAfterSelectedHolidaysChange(e);
        }

		internal void FireBeforeAppointmentAdded(CancelableAppointmentEventArgs e)
		{
            this.OnBeforeAppointmentAdded(e);
        }

		internal void FireAfterAppointmentAdded(AppointmentEventArgs e)
		{
            this.OnAfterAppointmentAdded(e);
        }

		internal void FireBeforeAppointmentRemoved(CancelableAppointmentEventArgs e)
		{
            this.OnBeforeAppointmentRemoved(e);
        }

		internal void FireAfterAppointmentRemoved(EventArgs e)
		{
            this.OnAfterAppointmentRemoved(e);
        }

		internal void FireBeforeNoteAdded(CancelableNoteEventArgs e)
		{
            this.OnBeforeNoteAdded(e);
        }

		internal void FireAfterNoteAdded(NoteEventArgs e)
		{
            this.OnAfterNoteAdded(e);
        }

		internal void FireBeforeNoteRemoved(CancelableNoteEventArgs e)
		{
            this.OnBeforeNoteRemoved(e);
        }

		internal void FireAfterNoteRemoved(EventArgs e)
		{
            this.OnAfterNoteRemoved(e);
        }

		internal void FireBeforeHolidayAdded(CancelableHolidayEventArgs e)
		{
            this.OnBeforeHolidayAdded(e);
        }

		internal void FireAfterHolidayAdded(HolidayEventArgs e)
		{
            this.OnAfterHolidayAdded(e);
        }

		internal void FireBeforeHolidayRemoved(CancelableHolidayEventArgs e)
		{
            this.OnBeforeHolidayRemoved(e);
        }

		internal void FireAfterHolidayRemoved(EventArgs e)
		{
            this.OnAfterHolidayRemoved(e);
        }

		internal void FireBeforeSelectedDateRangeChange(BeforeSelectedDateRangeChangeEventArgs e)
		{
            this.OnBeforeSelectedDateRangeChange(e);
        }

		internal void FireAfterSelectedDateRangeChange(EventArgs e)
		{
            this.OnAfterSelectedDateRangeChange(e);
        }

		internal void FireAfterCloseAppointmentRecurrenceDialog(Appointment appointment)
		{
		    AppointmentEventArgs e = new AppointmentEventArgs(appointment);
            this.OnAfterCloseAppointmentRecurrenceDialog(e);
        }

		internal void FireBeforeDisplayAppointmentRecurrenceDialog(DisplayAppointmentRecurrenceDialogEventArgs e)
		{
            this.OnBeforeDisplayAppointmentRecurrenceDialog(e);
        }

        internal void FireBeforeRecurringAppointmentDeleted(BeforeRecurringAppointmentDeletedEventArgs e)
		{
            this.OnBeforeRecurringAppointmentDeleted(e);
        }

        internal void FireAfterRecurringAppointmentDeleted(AfterRecurringAppointmentDeletedEventArgs e)
		{
            this.OnAfterRecurringAppointmentDeleted(e);
        }

		internal void FireBeforeAlternateSelectedDateRangeChange(BeforeSelectedDateRangeChangeEventArgs e)
		{
            this.OnBeforeAlternateSelectedDateRangeChange(e);
        }

		internal void FireAfterAlternateSelectedDateRangeChange(EventArgs e)
		{
            this.OnAfterAlternateSelectedDateRangeChange(e);
        }

		internal void FireValidateAppointmentRecurrence(ValidateAppointmentRecurrenceEventArgs e)
		{
			this.OnValidateAppointmentRecurrence(e);
		}

		#endregion // Type Safe Event Firing Methods

        #region Private Properties

        /// <summary>
        /// Returns a boolean value indicating if the control's site can be determined and if the designMode property of that site has been set to true.
        /// </summary>
		internal bool IsDesignMode
		{
			get {return this.DesignMode; }
		}

        /// <summary>
        /// Returns a boolean value indicating if the active day's next day falls within the MinDate and MaxDate of the DateSelectionRules object belonging to the VerticalMonth or Month.
        /// </summary>
        internal bool NextDayIsInMinMaxRange
        {
            get
            {
                // Without an active day there is nothing to step from, so the result is false.
                if (this.ActiveDay != null)
                {
                    DateTime startDate    = this.ActiveDay.Date;
                    DateTime resultingDay = startDate;

                    // resultingDay receives the nearest selectable date, but only the boolean
                    // result is used here.
                    return this.GetClosestSelectableDate(startDate, ClosestDayToReturn.After, ref resultingDay);
                }
                return false;
            }
        }

        /// <summary>
        /// Returns a boolean value indicating if the active day's previous day falls within the MinDate and MaxDate of the DateSelectionRules object belonging to the VerticalMonth or Month.
        /// </summary>
        internal bool PreviousDayIsInMinMaxRange
        {
            get
            {
                if (this.ActiveDay != null)
                {
                    DateTime startDate    = this.ActiveDay.Date;
                    DateTime resultingDay = startDate;

                    return this.GetClosestSelectableDate(startDate, ClosestDayToReturn.Before, ref resultingDay);
                }
                return false;
            }
        }

		internal bool IsLogicalDayDifferent
		{
			// The logical day counts as shifted if either the offset is non-zero or the duration
			// differs from the default. Either one alone is enough to make the day non-standard.
			get { return (this.LogicalDayOffset != TimeSpan.Zero) || (this.LogicalDayDuration != defaultLogicalDayDuration); }
		}

		internal bool IsLogicalTimeSlotDifferent
		{
			// The same test is made for time slots, against their own default duration.
			get { return (this.LogicalTimeSlotOffset != TimeSpan.Zero) || (this.LogicalTimeSlotDuration != defaultLogicalTimeSlotDuration); }
		}

        #endregion //Private Properties

		#region DataBindingsForAppointments property

		/// <summary>
		/// Settings used to automatically populate the control's <see cref="Appointments"/> collection.
		/// </summary>
		/// <remarks>
		/// <para class="body">Use the DataBindingsForAppointments to set the data source to be used for populating the control's <see cref="Appointments"/>. You can set the data source to a DataTable, DataSet, or a collection. You should also set individual properties of the DataBindingsForAppointments object to indicate which field should be used for the subject, notes, etc.</para>
		/// </remarks>
		[LocalizedDescription("LD_UltraCalendarInfo_P_DataBindingsForAppointments")]
		[LocalizedCategory("LC_Data")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public AppointmentsDataBinding DataBindingsForAppointments
		{
			get
			{
				// The binding is created lazily and hooked to the shared change handler, so
				// changes inside it raise this component's change notifications.
				if (null == this.dataBindingsForAppointments)
				{
					this.dataBindingsForAppointments = new AppointmentsDataBinding(this);

					this.dataBindingsForAppointments.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.dataBindingsForAppointments;
			}
		}

		/// <summary>
		/// Returns true if the object needs to be serialized
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeDataBindingsForAppointments()
		{
			// A binding that was never accessed is never serialized, and the property getter is
			// not used here so that no binding is created just to check.
			return null != this.dataBindingsForAppointments && this.dataBindingsForAppointments.ShouldSerialize();
		}
		#endregion //DataBindingsForAppointments

		#region DataBindingsForOwners property

		/// <summary>
		/// Settings used to automatically populate the control's <see cref="Owners"/> collection.
		/// </summary>
		/// <remarks>
		/// <para class="body">Use the DataBindingsForOwners to set the data source to be used for populating the control's <see cref="Owners"/>. You can set the data source to a DataTable, DataSet, or a collection. You should also set individual properties of the DataBindingsForOwners object to indicate which field should be used for owners, owner display sequence, etc.</para>
		/// </remarks>
		[LocalizedDescription("LD_UltraCalendarInfo_P_DataBindingsForOwners")]
		[LocalizedCategory("LC_Data")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public OwnersDataBinding DataBindingsForOwners
		{
			get
			{
				if (null == this.dataBindingsForOwners)
				{
                    dataBindingsForOwners = new OwnersDataBinding(this);
					
					this.dataBindingsForOwners.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.dataBindingsForOwners;
			}
		}

		/// <summary>
		/// Returns true if the object needs to be serialized
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeDataBindingsForOwners()
		{
			return null != this.dataBindingsForOwners && this.dataBindingsForOwners.ShouldSerialize();
		}
		#endregion //DataBindingsForOwners

		#region DesignMode Property
		internal bool DesignMode
		{
			get
			{
                return base.DesignMode;
			}
		}
		#endregion //DesignMode

		#region Event Handling Code
		#region AppointmentDataInitialized

		/// <summary>
		/// Raises the <see cref="AppointmentDataInitialized"/> event.
		/// </summary>
		/// <param name="e">An <see cref="AppointmentDataInitializedEventArgs"/> containing data related to this event.</param>
		/// <remarks>
		/// <p class="body">The AppointmentDataInitialized event is invoked immediately after an attempt is made to fill <see cref="UltraCalendarInfo.Appointments"/> with records from the data source specified with <see cref="UltraCalendarInfo.DataBindingsForAppointments"/>.</p>
		/// </remarks>
		protected internal virtual void OnAppointmentDataInitialized(AppointmentDataInitializedEventArgs e)
		{
			if (this.AppointmentDataInitialized == null)
				return;

			// The event manager can suppress this event, for example while it is disabled. The
			// in-progress count is balanced in the finally block even if a handler throws.
			if (this.EventManager.CanFireEvent(CalendarInfoEventIds.AppointmentDataInitialized) == false)
				return;

			this.EventManager.IncrementInProgress(CalendarInfoEventIds.AppointmentDataInitialized);

			try
			{
				this.AppointmentDataInitialized(this, e);
			}
			finally
			{
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.AppointmentDataInitialized);
			}
		}
		#endregion //AppointmentDataInitialized

		#region OwnerDataInitialized

		/// <summary>
		/// Raises the <see cref="OwnerDataInitialized"/> event.
		/// </summary>
		/// <param name="e">An <see cref="OwnerDataInitializedEventArgs"/> containing data related to this event.</param>
		/// <remarks>
		/// <p class="body">The OwnerDataInitialized event is invoked immediately after an attempt is made to fill <see cref="UltraCalendarInfo.Owners"/> with records from the data source specified with <see cref="UltraCalendarInfo.DataBindingsForOwners"/>.</p>
		/// </remarks>
		protected internal virtual void OnOwnerDataInitialized(OwnerDataInitializedEventArgs e)
		{
			if (this.OwnerDataInitialized == null)
				return;

			if (this.EventManager.CanFireEvent(CalendarInfoEventIds.OwnerDataInitialized) == false)
				return;

			this.EventManager.IncrementInProgress(CalendarInfoEventIds.OwnerDataInitialized);

			try
			{
				this.OwnerDataInitialized(this, e);
			}
			finally
			{
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.OwnerDataInitialized);
			}
		}
		#endregion //OwnerDataInitialized

		#region AppointmentDataError

		/// <summary>
		/// Raises the <see cref="AppointmentDataError"/> event.
		/// </summary>
		/// <param name="e">A <see cref="AppointmentDataErrorEventArgs"/>that contains the event data.</param>
		/// <remarks>
		/// <p class="body">The AppointmentDataError event is invoked when the control is unable to handle the data from the data linked by the <see cref="UltraCalendarInfo.DataBindingsForAppointments"/> property.</p>
		/// <p class="body">The AppointmentDataError event allows you handle the issue any way you wish. Typically, this involves changing the properties of the DataBindingsForAppointments property and then refreshing the appointment collection or by simply setting the Continue property is setting the DataError's Continue property to true.</p>
		/// <p class="body">If the Continue property of the <see cref="AppointmentDataErrorEventArgs"/> is true at the end of the event, no exception is thrown. Otherwise a <see cref="DataException"/> is thrown.</p>
		/// </remarks>
		protected internal virtual void OnAppointmentDataError(AppointmentDataErrorEventArgs e)
		{
			if (this.AppointmentDataError == null)
				return;

			if (this.EventManager.CanFireEvent(CalendarInfoEventIds.AppointmentDataError) == false)
				return;

			this.EventManager.IncrementInProgress(CalendarInfoEventIds.AppointmentDataError);

			try
			{
				this.AppointmentDataError(this, e);
			}
			finally
			{
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.AppointmentDataError);
			}
		}
		#endregion //AppointmentDataError

		#region OwnerDataError

		/// <summary>
		/// Raises the <see cref="OwnerDataError"/> event.
		/// </summary>
		/// <param name="e">A <see cref="OwnerDataErrorEventArgs"/>that contains the event data.</param>
		/// <remarks>
		/// <p class="body">The OwnerDataError event is invoked when the control is unable to handle the data from the data linked by the <see cref="UltraCalendarInfo.DataBindingsForOwners"/> property.</p>
		/// <p class="body">The OwnerDataError event allows you handle the issue any way you wish. Typically, this involves changing the properties of the DataBindingsForOwners property and then refreshing the owner collection or by simply setting the Continue property is setting the DataError's Continue property to true.</p>
		/// <p class="body">If the Continue property of the <see cref="OwnerDataErrorEventArgs"/> is true at the end of the event, no exception is thrown. Otherwise a <see cref="DataException"/> is thrown.</p>
		/// </remarks>
		protected internal virtual void OnOwnerDataError(OwnerDataErrorEventArgs e)
		{
			if (this.OwnerDataError == null)
				return;

			if (this.EventManager.CanFireEvent(CalendarInfoEventIds.OwnerDataError) == false)
				return;

			this.EventManager.IncrementInProgress(CalendarInfoEventIds.OwnerDataError);
			
			try
			{
				this.OwnerDataError(this, e);
			}
			finally
			{
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.OwnerDataError);
			}
		}




		#endregion //OwnerDataError
		#endregion //Event Handling Code

		#region Public Methods

		#region ToICalendar methods

		/// <summary>
		/// Generates an ICalendar string from the specified appointment.
		/// </summary>
		/// <param name="appointment">The appointment to be used as the content of the ICalendar string.</param>
		public static string ExportICalendar(Appointment appointment)
		{
			StringBuilder sb = new StringBuilder();

			Appointment.AppendICalendarHeader(sb);

			// A null appointment throws NullReferenceException here, after the header has already
			// been written into the builder.
			appointment.AppendAppointment(sb);

			Appointment.AppendICalendarFooter(sb);

			return sb.ToString();
		}

		/// <summary>
		/// Generates an ICalendar string from the specified appointment and writes it to the specified output stream.
		/// </summary>
		/// <param name="appointment">The appointment to be used as the content of the ICalendar string.</param>
		/// <param name="stream">The Stream to which the ICalendar string will be written.</param>
		public static void ExportICalendar(Appointment appointment, Stream stream)
		{
            string content = ExportICalendar(appointment);

            // ASCIIEncoding replaces characters outside 7-bit ASCII with '?', one byte per char.
            // That is why content.Length matches the byte count and the whole string is written.
            // Non-ASCII text, for example in subjects, is lost in the output.
            stream.Write(new ASCIIEncoding().GetBytes(content), 0, content.Length);
		}

		/// <summary>
		/// Generates an ICalendar string from the specified appointments.
		/// </summary>
		/// <param name="appointments">The appointments to be used as the content of the ICalendar string.</param>
		public static string ExportICalendar(Appointment[] appointments)
		{
			StringBuilder sb = new StringBuilder();

			Appointment.AppendICalendarHeader(sb);

			// An empty array still produces a valid calendar that has only a header and a footer.
			// A null element throws NullReferenceException.
			foreach (Appointment appointment in appointments)
				appointment.AppendAppointment(sb);

			Appointment.AppendICalendarFooter(sb);

			return sb.ToString();
		}

		/// <summary>
		/// Generates an ICalendar string from the specified appointments and writes it to the specified output stream.
		/// </summary>
		/// <param name="appointments">The appointments to be used as the content of the ICalendar string.</param>
		/// <param name="stream">The Stream to which the ICalendar string will be written.</param>
		public static void ExportICalendar(Appointment[] appointments, Stream stream)
		{
			string content = ExportICalendar(appointments);

			// As in the single-appointment overload, the string is written as ASCII and any
			// non-ASCII character becomes '?'.
			stream.Write(new ASCIIEncoding().GetBytes(content), 0, content.Length);
		}
		#endregion ToICalendar methods

		#endregion // Public Methods

		#region Private/Internal Properties
		#region AllowRecurringAppointments

		/// <summary>
		/// Indicates whether <see cref="Appointment"/>s in the control can have <see cref="Appointment.Recurrence"/>s.
		/// </summary>
		/// <remarks>
		/// <p class="body">When an appointment is given a <see cref="Appointment.Recurrence"/>, a set of instances of that appointment (i.e., appointment occurrences) are generated to represent the occurrence of that appointment on each occasion specified in the AppointmentRecurrence.</p>
		/// <p class="body">Once this property is set to true, each Appointment's RecurringAppointmentRoot returns a reference to the parent appointment (which contains the Recurrence itself), if any.</p>
		/// <p class="body">Appointments that have already been created prior to setting AllowRecurringAppointments to true will not have a RecurringAppointmentRoot. Any newly-added appointments (i.e., appointments added to the control's <see cref="Appointments"/> collection after AllowRecurringAppointments has been set to true) will have a RecurringAppointmentRoot. Once changes to a recurring appointment are saved (e.g., Recurrence added, Subject changed, etc.), that appointment's RecurringAppointmentRoot property will be set. This facilitates the dynamic creation and rendering of appointment occurrences based on the RecurringAppointmentRoot appointment.</p>
		/// </remarks>
		/// <seealso cref="Appointment.IsRecurring"/>
		/// <seealso cref="Appointment.IsOccurrence"/>
		/// <seealso cref="Appointment.IsVariance"/>
		/// <seealso cref="Appointment.RecurringAppointmentRoot"/>
		[LocalizedDescription("LD_P_UltraCalendarInfo_AllowRecurringAppointments")]
		[LocalizedCategory("LC_Behavior")]
		public bool AllowRecurringAppointments
		{
			get { return this.allowRecurringAppointments; }

			set
			{
				// Assigning the current value again does nothing, so no change event is raised.
				if (value != this.allowRecurringAppointments)
				{
					this.allowRecurringAppointments = value;

					// notify listeners
					this.FireCalendarInfoChangedEventHelper(null, PropertyIds.AllowRecurringAppointments);
				}
			}
		}

		/// <summary>
		/// Returns true if the property needs to be serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeAllowRecurringAppointments()
		{
			// The property is serialized only when it is true, which matches
			// ResetAllowRecurringAppointments setting it to false.
			return this.allowRecurringAppointments;
		}

		/// <summary>
		/// Resets the property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAllowRecurringAppointments()
		{
			this.AllowRecurringAppointments = false;
		}

		#endregion // AllowRecurringAppointments

		#region DeleteRecurringAppointment

		internal bool DeleteRecurringAppointment(Appointment appointment)
		{
			// Only an appointment whose root still carries a Recurrence goes through this path.
			// Anything else returns true without raising any event, leaving the caller to remove a
			// non-recurring appointment itself.
			if (appointment.RecurringAppointmentRoot != null && appointment.RecurringAppointmentRoot.Recurrence != null)
			{
				// notify listeners
				BeforeRecurringAppointmentDeletedEventArgs args = new BeforeRecurringAppointmentDeletedEventArgs(appointment, RecurrenceEditType.UserSelect);

				this.FireBeforeRecurringAppointmentDeleted(args);

				// A handler that cancels stops the deletion before any dialog is shown, and the
				// result is false.
				if (args.Cancel)
					return false;

                // A handler may replace UserSelect with Occurrence or Series, which skips the
                // dialog.
                RecurrenceEditType recurrenceEditType = args.RecurrenceEditType;

                if (recurrenceEditType == RecurrenceEditType.UserSelect)
                {
                    // The result starts as Cancel, so closing the dialog without a choice aborts
                    // the deletion.
                    RecurrenceEditTypeDialogResult result = RecurrenceEditTypeDialogResult.Cancel;
                    using (RecurrenceEditTypeDialog dialog = new RecurrenceEditTypeDialog(appointment,
                                                                                          RecurrenceEditTypeDialogType.Delete))
                    {
                        // The dialog takes on this component's styling so that it matches the
                        // hosting controls.
                        dialog.StyleSetName = this.StyleSetName;
                        dialog.UseAppStyling = this.UseAppStyling;
                        dialog.ShowDialog();

                        result = dialog.Result;
                    }

                    if (result == RecurrenceEditTypeDialogResult.Cancel)
                        return false;

                    // Any dialog result other than Occurrence is treated as Series.
                    recurrenceEditType = (result == RecurrenceEditTypeDialogResult.Occurrence) ? RecurrenceEditType.Occurrence : RecurrenceEditType.Series;
                }
                
                // For a single occurrence, the after-event reports the appointment that was passed
                // in. For a series, it reports the root.
                Appointment apptAfected = appointment;
                bool wasVariance = false;
                bool wasRoot = false;
				if (recurrenceEditType == RecurrenceEditType.Occurrence)
				{
					// IsVariance is captured before IsRemoved is set, so the after-event reports
					// the state the appointment had before deletion.
					wasVariance = appointment.IsVariance;

					// Deleting one occurrence only marks it as removed, so it stays in the
					// collection and the rest of the series is left intact.
					appointment.IsRemoved = true;
				}
				else
				{
					Appointment recurringAppointmentRoot = appointment.RecurringAppointmentRoot;
				    apptAfected = recurringAppointmentRoot;

					if (recurringAppointmentRoot != null)
					{
						wasRoot = true;
						// The Recurrence is cleared before the root is removed from Appointments.
						// If the removal then fails, the method returns false, the root keeps a
						// null Recurrence, and no after-event is raised.
						recurringAppointmentRoot.Recurrence = null;

						if (Appointments.Remove(recurringAppointmentRoot) == false)
							return false;
					}
				}

				// The after-event is raised only when the deletion went through, whether that was
				// a single occurrence or the whole series.
				this.FireAfterRecurringAppointmentDeleted(new AfterRecurringAppointmentDeletedEventArgs(apptAfected, wasVariance, wasRoot));
			}
			return true;
		}
		#endregion //DeleteRecurringAppointment



		#region WinFormsAppointmentActionsEnabled

		/// <summary>
		/// Returns/sets whether appointment actions are enabled.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_P_AppointmentActionsEnabled")]
		[LocalizedCategory("LC_Behavior")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[DefaultValue(true)]
		public bool AppointmentActionsEnabled
		{
			get { return this.appointmentActionsEnabled; }
			set
			{
				if (value != this.appointmentActionsEnabled)
				{
					this.appointmentActionsEnabled = value;

					// notify listeners
					this.FireCalendarInfoChangedEventHelper(null, PropertyIds.AppointmentActionsEnabled);
				}
			}
		}
		#endregion //WinFormsAppointmentActionsEnabled

		#region Owners

		/// <summary>
		/// Contains settings for the owners to be displayed in the calendar.
		/// </summary>
		/// <remarks>
		/// <p class="body">Use <see cref="UltraCalendarInfo.DataBindingsForOwners"/> to bind the <b>Owners</b> collection of the control to a data source.</p>
		/// </remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public OwnersCollection Owners
		{
			get
			{
				if (null == this.owners)
				{
					this.owners = new OwnersCollection(this);

					this.owners.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				// If there is an owner data binding, sync it so the collection is populated with Owners.
				if (null != this.dataBindingsForOwners)
					this.dataBindingsForOwners.SyncCallback();

				return this.owners;
			}
		}

		/// <summary>
		/// Returns true if the property needs to be serialized.
		/// </summary>
		protected bool ShouldSerializeOwners()
		{
			// Owners are serialized only when there is more than one entry. A single owner is
			// treated as the default and is not written out.
			return null != this.owners && this.owners.Count > 1;
		}

		/// <summary>
		/// Resets the property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetOwners()
		{
			if (null != this.owners)
			{
				// This only clears existing owners. If the collection was never created, no change
				// event is raised.
				this.owners.Clear();

				this.FireCalendarInfoChangedEventHelper(null, PropertyIds.Owners);
			}
		}
		#endregion // Owners

		#region VisibleOwners

        /// <summary>
        /// Contains settings for the owners to be displayed in the calendar.
        /// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public VisibleOwnersCollection VisibleOwners
		{
			get
			{
				if (null == this.visibleOwners)
					this.visibleOwners = new VisibleOwnersCollection(this);

				return this.visibleOwners;
			}
		}
		#endregion // VisibleOwners
		
		#region DataBindingsForNotes

		/// <summary>
		/// Settings used to automatically populate the control's <see cref="Notes"/> collection.
		/// </summary>
		/// <remarks>
		/// <para class="body">Use the DataBindingsForNotes to set the data source to be used for populating the control's <see cref="Notes"/>. You can set the data source to a DataTable, DataSet, or a collection. You should also set individual properties of the DataBindingsForNotes object to indicate which field should be used for the description, start date, etc.</para>
		/// </remarks>
		[LocalizedDescription("UltraCalendarInfo_P_DataBindingsForNotes")]
		[LocalizedCategory("LC_Data")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public NotesDataBinding DataBindingsForNotes
		{
			get
			{
				if (null == this.dataBindingsForNotes)
				{
					this.dataBindingsForNotes = new NotesDataBinding(this);

					this.dataBindingsForNotes.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.dataBindingsForNotes;
			}
		}

		/// <summary>
		/// Returns true if the object needs to be serialized
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeDataBindingsForNotes()
		{
			return null != this.dataBindingsForNotes && this.dataBindingsForNotes.ShouldSerialize();
		}

        #endregion //DataBindingsForNotes

		#region Event Firing Code
		#region NoteDataError

		/// <summary>
		/// Raises the <see cref="NoteDataError"/> event.
		/// </summary>
		/// <param name="e">A <see cref="NoteDataErrorEventArgs"/>that contains the event data.</param>
		/// <remarks>
		/// <p class="body">The NoteDataError event is invoked when the control is unable to handle the data from the data linked by the <see cref="UltraCalendarInfo.DataBindingsForNotes">DataBindingsForNotes</see> property.</p>
		/// <p class="body">The NoteDataError event allows you handle the issue any way you wish. Typically, this involves changing the properties of the <see cref="UltraCalendarInfo.DataBindingsForNotes">DataBindingsForNotes</see> property and then refreshing the Notes collection.</p>
		/// <p class="body">Finally, if the <see cref="NoteDataErrorEventArgs.Continue">Continue</see> property of the <see cref="NoteDataErrorEventArgs"/> is true at the end of the event, no exception is thrown. Otherwise a <see cref="DataException"/> is thrown.</p>
		/// </remarks>
		protected internal virtual void OnNoteDataError(NoteDataErrorEventArgs e)
		{
			if (this.NoteDataError == null)
				return;

			if (this.EventManager.CanFireEvent(CalendarInfoEventIds.NoteDataError) == false)
				return;

			this.EventManager.IncrementInProgress(CalendarInfoEventIds.NoteDataError);
			
			try
			{
				this.NoteDataError(this, e);
			}
			finally
			{
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.NoteDataError);
			}
		}
		#endregion //NoteDataError
		#region NoteDataInitialized

		/// <summary>
		/// Raises the <see cref="NoteDataInitialized"/> event.
		/// </summary>
		/// <param name="e">An <see cref="NoteDataInitializedEventArgs"/> containing data related to this event.</param>
		/// <remarks>
		/// <p class="body">The NoteDataInitialized event is invoked immediately after an attempt has been made to fill <see cref="UltraCalendarInfo.Notes">Notes</see> with rows from the data source assigned to <see cref="UltraCalendarInfo.DataBindingsForNotes">DataBindingsForNotes</see>.</p>
		/// </remarks>
		protected internal virtual void OnNoteDataInitialized(NoteDataInitializedEventArgs e)
		{
			if (this.NoteDataInitialized == null)
				return;

			if (this.EventManager.CanFireEvent(CalendarInfoEventIds.NoteDataInitialized) == false)
				return;

			this.EventManager.IncrementInProgress(CalendarInfoEventIds.NoteDataInitialized);

			try
			{
				this.NoteDataInitialized(this, e);
			}
			finally
			{
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.NoteDataInitialized);
			}
		}
		#endregion //NoteDataInitialized

		/// <summary>
		/// Fires the <see cref="BeforeAlternateSelectedDateRangeChange"/> event.
		/// </summary>
		/// <param name="e">A <see cref="BeforeSelectedDateRangeChangeEventArgs"/> that contains the event data.</param>
		protected virtual void OnBeforeAlternateSelectedDateRangeChange(BeforeSelectedDateRangeChangeEventArgs e)
		{
			if (this.BeforeAlternateSelectedDateRangeChange == null)
				return;

			if (this.EventManager.CanFireEvent(CalendarInfoEventIds.BeforeAlternateSelectedDateRangeChange) == false)
				return;

			this.EventManager.IncrementInProgress(CalendarInfoEventIds.BeforeAlternateSelectedDateRangeChange);

			try
			{
				this.BeforeAlternateSelectedDateRangeChange(this, e);
			}
			finally
			{
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.BeforeAlternateSelectedDateRangeChange);
			}
		}


		/// <summary>
		/// Fires the <see cref="AfterAlternateSelectedDateRangeChange"/> event.
		/// </summary>
		/// <param name="e">A <see cref="System.EventArgs"/> that contains the event data.</param>
		protected virtual void OnAfterAlternateSelectedDateRangeChange(EventArgs e)
		{
			if (this.AfterAlternateSelectedDateRangeChange == null)
				return;

			if (this.EventManager.CanFireEvent(CalendarInfoEventIds.AfterAlternateSelectedDateRangeChange) == false)
				return;

			this.EventManager.IncrementInProgress(CalendarInfoEventIds.AfterAlternateSelectedDateRangeChange);

			try
			{
				this.AfterAlternateSelectedDateRangeChange(this, e);
			}
			finally
			{
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.AfterAlternateSelectedDateRangeChange);
			}
		}

		#endregion // Event Firing Code	
		#endregion //Private/Internal Properties	
        #region Public Methods
        #region Reset Methods

		/// <summary>
		/// Resets the data binding properties for appointments (<see cref="UltraCalendarInfo.DataBindingsForAppointments"/>).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetDataBindingsForAppointments()
		{
			// A binding that was never created has nothing to reset, so the getter is not called
			// and no binding is created here.
			if (null != this.dataBindingsForAppointments)
				this.dataBindingsForAppointments.Reset();
		}

		/// <summary>
		/// Resets the data binding properties for owners (<see cref="UltraCalendarInfo.DataBindingsForOwners"/>).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetDataBindingsForOwners()
		{
			if (null != this.dataBindingsForOwners)
				this.dataBindingsForOwners.Reset();
		}

		/// <summary>
		/// Resets the data binding properties for notes (<see cref="UltraCalendarInfo.DataBindingsForNotes"/>).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetDataBindingsForNotes()
		{
			if (null != this.dataBindingsForNotes)
				this.dataBindingsForNotes.Reset();
		}
		#endregion //Reset Methods
        #endregion //Public Methods	
        #region Private/Internal Properties
        #region SaveSettingsFormat

		/// <summary>
		/// Indicates the format in which the settings (if <see cref="SaveSettings"/> is true) will be saved.
		/// </summary>
		/// <seealso cref="SaveSettings"/>
		/// <seealso cref="UltraCalendarInfo.SaveSettingsCategories"/>
		[DefaultValue(SaveSettingsFormat.Binary)]
		[LocalizedDescription("LD_UltraWinSchedule_P_SaveSettingsFormat")]
		[LocalizedCategory("LC_Serialization")]
		public SaveSettingsFormat SaveSettingsFormat
		{
			get { return this.saveSettingsFormat; }
			set { this.saveSettingsFormat = value; }
		}

		#endregion // SaveSettingsFormat

		#region SaveSettingsCategories

		/// <summary>
		/// Indicates the categories of settings that will be saved (if <see cref="SaveSettings"/> is true).
		/// </summary>
        /// <seealso cref="SaveSettings"/>
		/// <seealso cref="UltraCalendarInfo.SaveSettingsFormat"/>
		[DefaultValue(CalendarInfoCategories.General | CalendarInfoCategories.AppearancesCollection |
			CalendarInfoCategories.DaysOfWeek | CalendarInfoCategories.DaysOfMonth |
			CalendarInfoCategories.DaysOfYear | CalendarInfoCategories.MonthsOfYear |
			CalendarInfoCategories.WeeksOfYear)]
		[Editor(typeof(FlagsEnumUITypeEditor), typeof(UITypeEditor))]
		[LocalizedDescription("LD_UltraCalendarInfo_P_SaveSettingsCategories")]
		[LocalizedCategory("LC_Serialization")]
		public CalendarInfoCategories SaveSettingsCategories
		{
			get
			{ return this.saveSettingsCatagories; }
			set { this.saveSettingsCatagories = value; }
		}

		#endregion // SaveSettingsCategories

		#region Settings Accessor

		private UltraCalendarInfoApplicationSettings Settings
		{
			get
			{
				if (this.settings == null)
				{
					// The settings object is created once, with the SettingsKey in effect at first
					// access. Changing SettingsKey after that does not affect this instance.
					this.settings = new UltraCalendarInfoApplicationSettings(this, this.settingsKey);
				}
				return this.settings;
			}
		}

		#endregion // Settings Accessor
		#endregion //Private/Internal Properties	

		#region IPersistComponentSettings Interface Implementation

		#region LoadComponentSettings
		/// <summary>
		/// Loads the persisted settings for this component.
		/// </summary>
		public void LoadComponentSettings()
		{
			bool loaded = false;
			bool attempted = false;
			bool attemptedXml = false;
			// Each format first tries its own stored data and then falls back to the other format.
			// The attempted flags make sure each source is tried at most once. Any values other
			// than Binary and Xml load nothing.
			switch (this.saveSettingsFormat)
			{
				case SaveSettingsFormat.Binary:
					attempted = true;
					byte[] dataArray = this.Settings.BinaryData;

					// An empty or missing binary setting is skipped rather than treated as an
					// error, so the XML fallback below is still tried.
					if (dataArray != null && dataArray.Length > 0)
					{
						using (MemoryStream stream = new MemoryStream())
						{
							stream.Write(dataArray, 0, dataArray.Length);
							stream.Position = 0;
							try
							{
								this.Load(stream, this.saveSettingsCatagories);
								loaded = true;
							}
							catch { }
						}
					}
					if (loaded == false && attemptedXml == false)
					{
						attemptedXml = true;
						string xmlData = this.Settings.XmlData;

						if (xmlData != null && xmlData.Length > 0)
						{
							using (MemoryStream stream = new MemoryStream())
							{
								// The StreamWriter is not disposed, because disposing it would
								// close the MemoryStream before it is loaded. Flush is required to
								// push the buffered text into the stream, and the position is then
								// rewound to 0 for reading.
								StreamWriter writer = new StreamWriter(stream);
								writer.Write(xmlData);
								writer.Flush();

								stream.Position = 0;
								try
								{
									this.LoadFromXml(stream, this.saveSettingsCatagories);
									loaded = true;
								}
								catch { }
							}
						}
					}
					break;
				case SaveSettingsFormat.Xml:
					attemptedXml = true;
					string xmlData2 = this.Settings.XmlData;

					if (xmlData2 != null && xmlData2.Length > 0)
					{
						using (MemoryStream stream = new MemoryStream())
						{
							StreamWriter writer = new StreamWriter(stream);
							writer.Write(xmlData2);
							writer.Flush();

							stream.Position = 0;
							try
							{
								this.LoadFromXml(stream, this.saveSettingsCatagories);
								loaded = true;
							}
							catch { }
						}
					}
					// If the XML load did not succeed, the binary data is tried as a fallback.
					// This lets settings saved in binary form still load after the format setting
					// is switched to Xml.
					if (loaded == false && attempted == false)
					{
						attempted = true;
						byte[] dataArray2 = this.Settings.BinaryData;

						if (dataArray2 != null && dataArray2.Length > 0)
						{
							using (MemoryStream stream = new MemoryStream())
							{
								stream.Write(dataArray2, 0, dataArray2.Length);
								stream.Position = 0;
								try
								{
									this.Load(stream, this.saveSettingsCatagories);
									loaded = true;
								}
								catch { }
							}
						}
					}
					break;
			}
		}

		#endregion // LoadComponentSettigs

		#region ResetComponentSettings
		/// <summary>
		/// Clears all persisted settings.
		/// </summary>
		public void ResetComponentSettings()
		{
			// This resets the persisted settings held in the settings store. The component's
			// current property values are not changed.
			this.Settings.Reset();
		}

		#endregion // ResetComponentSettings

		#region SaveComponentSettings
		/// <summary>
		/// Save settings for this component.
		/// </summary>
		public void SaveComponentSettings()
		{
			using (MemoryStream stream = new MemoryStream())
			{
				switch (this.saveSettingsFormat)
				{
					case SaveSettingsFormat.Binary:
						this.Save(stream, this.saveSettingsCatagories);
						// The stream is rewound so that the bytes just written can be read back
						// into an array.
						stream.Position = 0;

						byte[] dataArray = new byte[stream.Length];
						// A single Read on a MemoryStream returns all the requested bytes, so the
						// array is filled completely.
						stream.Read(dataArray, 0, (int)stream.Length);

						// Only the property for the chosen format is overwritten. Data stored
						// earlier in the other format remains, and LoadComponentSettings may fall
						// back to it.
						this.Settings.BinaryData = dataArray;
						this.Settings.Save();
						break;
					case SaveSettingsFormat.Xml:
                        this.SaveAsXml(stream, this.saveSettingsCatagories);
						stream.Position = 0;

						// The reader is not disposed. It reads the text back from the stream,
						// which is disposed by the using block.
						StreamReader sr = new StreamReader(stream);
						this.Settings.XmlData = sr.ReadToEnd();
						this.Settings.Save();
						break;
				}
			}
		}

		#endregion // SaveComponentSettings

		#region SaveSettings
		/// <summary>
		/// Indicates whether the control will persist its settings
		/// </summary>
		/// <remarks>
		/// <p class="body">Use this property to tell the control to persist is settings. The <see cref="SaveSettingsFormat"/>
		/// allows you to specify whether the persistence should be done to XML or a binary file. Use the 
		/// <see cref="SettingsKey"/> to specify a key that differentiates between multiple instances of the control 
		/// within the same application. The <see cref="SaveSettingsCategories"/> allows you to specify which 
		/// categories of settings are persisted.</p>
		/// </remarks>
		/// <seealso cref="SaveSettingsFormat"/>
		/// <seealso cref="SettingsKey"/>
        /// <seealso cref="SaveSettingsCategories"/>
		[DefaultValue(false)]
		[LocalizedDescription("LD_UltraWinSchedule_P_SaveSettings")]
		[LocalizedCategory("LC_Serialization")]
		public bool SaveSettings
		{
			get { return this.saveSettings; }
			set { this.saveSettings = value; }
		}
		#endregion // SaveSettings

		#region SettingsKey
		/// <summary>
		/// Specifies the key that differentiates between multiple instances of the control within the same application 
		/// </summary>
		/// <remarks>
		/// <p class="body">Use this property to specify a key that the control should use when persisting its 
		/// settings. This is particularly useful when there are multiple instances of the control in the same 
		/// application.</p>
		/// </remarks>
		/// <seealso cref="UltraCalendarInfo.SaveSettingsFormat"/>
		/// <seealso cref="SaveSettings"/>
		/// <seealso cref="UltraCalendarInfo.SaveSettingsCategories"/>
		[LocalizedDescription("LD_UltraWinSchedule_P_SettingsKey")]
		[LocalizedCategory("LC_Serialization")]
		public string SettingsKey
		{
			get { return this.settingsKey; }
			set { this.settingsKey = value; }
		}
		#endregion // SettingsKey

		#endregion // IPersistComponentSettings Interface Implementation

		#region Logical Day Time Support

		/// <summary>
		/// Indicates at what point in the day the logical day begins.
		/// </summary>
		/// <remarks>
		/// <p class="body">By default, a logical day begins at 12:00 AM and ends at 12:00 AM the next day (this corresponds to a logical day offset of 0 and a logical day duration of 24 hours respectively). Changing either 
		/// of these properties will shift the beginning and ending times of the logical day.</p>
		/// </remarks>
		[LocalizedDescription("LD_UltraCalendarInfo_P_LogicalDayOffset")]
		[LocalizedCategory("LC_Data")]
		[Editor(typeof(LogicalDayOffsetTypeEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(LogicalDayOffsetTypeConverter))]
		public TimeSpan LogicalDayOffset
		{
			get { return this.logicalDayOffset; }
			set
			{
				if (value != this.logicalDayOffset)
				{
					// An offset must lie strictly inside one day in either direction, so its
					// magnitude has to be below 1440 minutes. -1439 minutes is accepted, while
					// 1440 or -1440 throws. The check runs before flooring, so 1439.9 minutes is
					// accepted and floored to 1439.
					if (Math.Abs(value.TotalMinutes) >= 1440)
						throw new Exception(SR.GetString("UltraCalendarInfo_Exception_InvalidLogicalDayOffset"));

					// The value is floored to whole minutes, and Math.Floor rounds toward negative
					// infinity. So 90.5 minutes becomes 90, but -90.5 becomes -91. Because of
					// this, the stored value can differ from the value that was assigned.
					this.logicalDayOffset = TimeSpan.FromMinutes(Math.Floor(value.TotalMinutes));

					// The logical-day version is bumped only when the offset actually changes.
					// Code that caches logical-day extents can compare versions to find stale
					// results.
					this.BumpLogicalDayVersion();

					// notify listeners
					this.FireCalendarInfoChangedEventHelper(null, PropertyIds.LogicalDayOffset);
				}
			}
		}

		/// <summary>
		/// Indicates at what point in the day the logical time slot begins.
		/// </summary>
		public TimeSpan LogicalTimeSlotOffset
		{
			get { return this.logicalTimeSlotOffset; }
			set
			{
				if (value != this.logicalTimeSlotOffset)
				{
					// Time-slot offsets follow the same rule as the logical-day offset: the
					// magnitude must be below 1440 minutes. The exception message is shared with
					// the day offset.
					if (Math.Abs(value.TotalMinutes) >= 1440)
						throw new Exception(SR.GetString("UltraCalendarInfo_Exception_InvalidLogicalDayOffset"));

					// The value is floored to whole minutes, so a negative fraction rounds away
					// from zero, for example -30.5 becomes -31.
					this.logicalTimeSlotOffset = TimeSpan.FromMinutes(Math.Floor(value.TotalMinutes));

					// notify listeners
					this.FireCalendarInfoChangedEventHelper(null, PropertyIds.LogicalDayOffset);
				}
			}
		}

        /// <summary>
		/// Indicates whether the LogicalDayOffset property needs to be serialized.
		/// </summary>
		/// <returns>True if LogicalDayOffset needs to be serialized</returns>
		protected bool ShouldSerializeLogicalDayOffset()
		{
			// The property is serialized only when it differs from zero, which is the value
			// ResetLogicalDayOffset assigns.
			return this.logicalDayOffset != TimeSpan.Zero;
		}

		/// <summary>
		/// Reset the LogicalDayOffset property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetLogicalDayOffset()
		{
			this.LogicalDayOffset = TimeSpan.Zero;
		}

		/// <summary>
		/// Indicates the duration of the logical day.
		/// </summary>
		/// <remarks>
		/// <p class="body">By default, a logical day begins at 12:00 AM and ends at 12:00 AM the next day (this corresponds to a logical day offset of 0 and a logical day duration of 24 hours respectively). Changing either 
		/// of these properties will shift the beginning and ending times of the logical day.</p>
		/// </remarks>
		[LocalizedDescription("LD_UltraCalendarInfo_P_LogicalDayDuration")]
		[LocalizedCategory("LC_Data")]
		[Editor(typeof(LogicalDayDurationTypeEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(LogicalDayDurationTypeConverter))]
		public TimeSpan LogicalDayDuration
		{
			get { return this.logicalDayDuration; }
			set
			{
				if (value != this.logicalDayDuration)
				{
					// The cast to int truncates toward zero before the range check, so 0.5 minutes
					// becomes 0 and is rejected. 1440.9 minutes becomes 1440 and passes, and the
					// stored value is then floored to 1440. The accepted range is therefore 1 to
					// 1440 whole minutes.
					int i = (int)value.TotalMinutes;
					if (i < 1 || i > 1440)
						throw new Exception(SR.GetString("UltraCalendarInfo_Exception_InvalidLogicalDayDuration"));

					// This flooring matches the truncation above for positive values, so the
					// stored duration always falls between 1 and 1440 minutes.
					this.logicalDayDuration = TimeSpan.FromMinutes(Math.Floor(value.TotalMinutes));

					// Changing the duration invalidates logical-day extents just as changing the
					// offset does, so the version is bumped here too.
					this.BumpLogicalDayVersion();

					// notify listeners
					this.FireCalendarInfoChangedEventHelper(null, PropertyIds.LogicalDayDuration);
				}
			}
		}

		/// <summary>
		/// Indicates the duration of the logical time slot.
		/// </summary>
		public TimeSpan LogicalTimeSlotDuration
		{
			get { return this.logicalTimeSlotDuration; }
			set
			{
				if (value != this.logicalTimeSlotDuration)
				{
					int i = (int)value.TotalMinutes;
					// The same 1 to 1440 minute rule applies as for LogicalDayDuration, and the
					// same message is used.
					if (i < 1 || i > 1440)
						throw new Exception(SR.GetString("UltraCalendarInfo_Exception_InvalidLogicalDayDuration"));

					// Changing the time slot does not bump the logical-day version; only the day
					// settings do that.
					this.logicalTimeSlotDuration = TimeSpan.FromMinutes(Math.Floor(value.TotalMinutes));

					// notify listeners
					this.FireCalendarInfoChangedEventHelper(null, PropertyIds.LogicalDayDuration);
				}
			}
		}

		/// <summary>
		/// Indicates whether the LogicalDayDuration property needs to be serialized.
		/// </summary>
		/// <returns>True if LogicalDayDuration needs to be serialized</returns>
		protected bool ShouldSerializeLogicalDayDuration()
		{
			// The property is serialized only when it differs from defaultLogicalDayDuration,
			// which is the value ResetLogicalDayDuration assigns.
			return this.logicalDayDuration != UltraCalendarInfo.defaultLogicalDayDuration;
		}

		/// <summary>
		/// Reset the LogicalDayDuration property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetLogicalDayDuration()
		{
			this.LogicalDayDuration = UltraCalendarInfo.defaultLogicalDayDuration;
		}

		internal void ApplyLogicalDayOffset(ref DateTime date)
		{
			TimeSpan offset = this.LogicalDayOffset;

			// Offsets whose magnitude is under one minute leave the date untouched. Because the
			// setters floor to whole minutes, only zero reaches this early return when the value
			// comes through the property.
			if (Math.Abs(offset.TotalMinutes) < 1)
				return;

			// DateTime.Add throws ArgumentOutOfRangeException if the result falls outside the
			// range DateTime can represent, for example when a negative offset is applied to
			// DateTime.MinValue.
			date = date.Add(offset);
		}

		internal void ApplyLogicalTimeSlotOffset(ref DateTime date)
		{
			TimeSpan offset = this.LogicalTimeSlotOffset;

			// This mirrors ApplyLogicalDayOffset but uses the time-slot offset.
			if (Math.Abs(offset.TotalMinutes) < 1)
				return;

			date = date.Add(offset);
		}

		internal bool GetLogicalDayExtent(DateTime date, out DateTime startDateTime, out DateTime endDateTime)
		{
			// The extent is computed with the final argument set to true.
			return GetLogicalDayExtent(date, out startDateTime, out endDateTime, true);
		}

		internal bool GetLogicalTimeSlotExtent(DateTime date, out DateTime startDateTime, out DateTime endDateTime)
		{
			// The extent is computed with the final argument set to true, in the same way as the
			// logical-day overload.
			return GetLogicalTimeSlotExtent(date, out startDateTime, out endDateTime, true);
		}


		#endregion // Logical Day Time Support
	}
}
