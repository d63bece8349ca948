using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing.Design;
using System.Runtime.Serialization.Formatters.Soap;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Configuration;

using Infragistics.Win;
using Infragistics.Shared;

using TimeSpan			 = System.TimeSpan;
using DateTime			 = System.DateTime;
using DayOfWeek			 = System.DayOfWeek;
using TypeConverter		 = System.ComponentModel.TypeConverter;

using ISerializable		 = System.Runtime.Serialization.ISerializable;
using SerializationInfo	 = System.Runtime.Serialization.SerializationInfo;
using StreamingContext   = System.Runtime.Serialization.StreamingContext;

using Owner		= Infragistics.Win.UltraWinSchedule.Owner;
using ITask     = Infragistics.Win.UltraWinSchedule.ITask;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// This component provides the events, properties and functionality that allows for the customization of the UltraCalendar control's calendar, time and appointment layout information. 
	/// A default instance of the this UltraCalendarInfo component can be assigned to a UltraCalendar by setting the <see cref="UltraCalendar.UltraCalendarInfo"/> property.
	/// </summary>
	public partial class UltraCalendarInfo : Component, IUltraLicensedComponent, IPersistComponentSettings
	{
		/// <summary>
		/// Computes the logical day that begins on the calendar date of the given value, with the
		/// time of day dropped first. Returns true only when the logical day differs from a plain
		/// midnight-to-midnight day, either by a non-default duration or by a non-zero offset.
		/// </summary>
		internal bool GetLogicalDayExtent(DateTime date, out DateTime startDateTime, out DateTime endDateTime, bool adjustEndDateTime)
		{
			date = date.Date;

			startDateTime = date;
			ApplyLogicalDayOffset(ref startDateTime);

			if (adjustEndDateTime)
			{
				// Inclusive end: one tick before the exclusive end. For example, with an offset of
				// 6 hours and a 24 hour duration, 1 Jan gives a start of 06:00 and an end of 2 Jan
				// 05:59:59.9999999.
				long endDateTimeTicks = startDateTime.Ticks - 1 + this.LogicalDayDuration.Ticks;
				endDateTime = new DateTime(endDateTimeTicks);
			}
			else
			{
				// Exclusive end: the first tick after the logical day.
				endDateTime = startDateTime.Add(this.LogicalDayDuration);
			}

			// The result compares the backing fields, not the property getters used above.
			return this.logicalDayDuration != UltraCalendarInfo.defaultLogicalDayDuration ||
				this.logicalDayOffset != TimeSpan.Zero;
		}

		/// <summary>
		/// Same shape as GetLogicalDayExtent, but for the logical time slot. The start is the
		/// date's midnight shifted by the slot offset, and the return value tells whether either
		/// the slot duration or the slot offset is off its default.
		/// </summary>
		internal bool GetLogicalTimeSlotExtent(DateTime date, out DateTime startDateTime, out DateTime endDateTime, bool adjustEndDateTime)
		{
			date = date.Date;

			startDateTime = date;
			this.ApplyLogicalTimeSlotOffset(ref startDateTime);

			if (adjustEndDateTime)
			{
				// Inclusive end, one tick short of start plus duration, so that range tests using
				// <= do not take in the next slot's first tick.
				long endDateTimeTicks = startDateTime.Ticks - 1 + this.LogicalTimeSlotDuration.Ticks;
				endDateTime = new System.DateTime(endDateTimeTicks);
			}
			else
			{
				endDateTime = startDateTime.Add(this.LogicalTimeSlotDuration);
			}

			return this.logicalTimeSlotDuration != UltraCalendarInfo.defaultLogicalTimeSlotDuration ||
				this.logicalTimeSlotOffset != TimeSpan.Zero;
		}

		internal int LogicalDayVersion { get { return this.logicalDayVersion; } }

		/// <summary>
		/// Wraps to 0 at int.MaxValue instead of overflowing, so any cached value can still be
		/// compared for inequality. A consumer that stored exactly the old value from a full cycle
		/// earlier would miss one change.
		/// </summary>
		internal void BumpLogicalDayVersion()
		{
			if (this.logicalDayVersion == int.MaxValue)
				this.logicalDayVersion = 0;
			else
				this.logicalDayVersion++;
		}

		/// <summary>
		/// Clamps a time that falls before the logical day start on the same date up to that
		/// start's hour and minute. Seconds are set to 0. Times at or after the start are left
		/// unchanged.
		/// </summary>
		internal void VerifyTimeForLogicalDayStart(ref DateTime dateTime)
		{
			DateTime startDateTime = dateTime.Date;
			this.ApplyLogicalDayOffset(ref startDateTime);

			if (dateTime < startDateTime)
				dateTime = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day,
					startDateTime.Hour, startDateTime.Minute, 0);
		}

		/// <summary>
		/// Clamps a time past the logical day's end back to that end's hour and minute. The end may
		/// fall on the next calendar day, but only its hour and minute are reused on the original
		/// date.
		/// </summary>
		internal void VerifyTimeForLogicalDayEnd(ref DateTime dateTime)
		{
			DateTime startDateTime = dateTime.Date;
			DateTime endDateTime = dateTime.Date;

			// Calls an overload with three arguments. It is not shown here, so whether its end is
			// inclusive or exclusive is not visible from this code.
			this.GetLogicalDayExtent(dateTime.Date, out startDateTime, out endDateTime);

			if (dateTime > endDateTime)
				dateTime = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day,
					endDateTime.Hour, endDateTime.Minute, 0);
		}

		/// <summary>
		/// Fills the list with half-hour time strings for the appointment dialog. With no calendar
		/// info, or a standard logical day, it adds 48 entries from midnight to 23:30. Entries are
		/// appended, so the caller must clear the list first if it should hold only these times.
		/// </summary>
		internal static void PopulateListWithAppointmentTimes(UltraCalendarInfo calendarInfo, System.Collections.ArrayList times)
		{
			// The fixed date only anchors the arithmetic; only the formatted time of day goes into
			// the list.
			DateTime beginDateTime = new DateTime(2005, 1, 1, 0, 0, 0);

			if (calendarInfo == null || !calendarInfo.IsLogicalDayDifferent)
			{
				for (int i = 0; i < 48; ++i)
				{
					times.Add(beginDateTime.ToString(AppointmentDialog.TimeFormatString));
					beginDateTime = beginDateTime.AddMinutes(30);
				}
			}
			else
			{
				DateTime startDateTime = beginDateTime;
				DateTime endDateTime = beginDateTime;
				// Passing false gives the exclusive end, so the first pass stops before listing a
				// time equal to the logical day's end.
				calendarInfo.GetLogicalDayExtent(beginDateTime, out startDateTime, out endDateTime, false);

				TimeSpan offset = calendarInfo.LogicalDayOffset;
				TimeSpan duration = calendarInfo.LogicalDayDuration;

				double minutesToAdd = 0;

				// A negative offset does not move the first pass earlier. That pass starts at
				// midnight and runs to the end, and the earlier part of the logical day is added
				// by the second pass.
				DateTime currentDateTime = offset > TimeSpan.Zero ? beginDateTime.Add(offset) : beginDateTime;
				DateTime dateTime = currentDateTime;

				// first pass. add ending times starting with beginning times
				//
				for (int i = 0; i < 48; ++i)
				{
					// On the first pass minutesToAdd is 0, so the starting time is listed as is,
					// even when it is not on a half hour. For example, a start of 06:10 lists
					// 06:10, then steps 20 minutes to 06:30, then 30 minutes each time.
					dateTime = dateTime.AddMinutes(minutesToAdd);

					times.Add(dateTime.ToString(AppointmentDialog.TimeFormatString));

					// always start on the hour or on the half hour
					if (i == 0 && currentDateTime.Minute % 30 != 0)
						minutesToAdd = 30 - currentDateTime.Minute % 30;
					else
						minutesToAdd = 30;

					// stop before passing the end of the logical day
					if (dateTime.AddMinutes(minutesToAdd) >= endDateTime)
						break;
				}

				// second pass. now add ending times starting 12:00 midnight like normal
				//
				if (offset < TimeSpan.Zero)
				{
					// For a negative offset the logical day starts on the previous date, so this
					// pass lists the times from that start up to midnight. They are appended after
					// the first pass's times, not before them.
					currentDateTime = startDateTime;
					dateTime = currentDateTime;
					minutesToAdd = 0;

					for (int i = 0; i < 48; ++i)
					{
						dateTime = dateTime.AddMinutes(minutesToAdd);

						times.Add(dateTime.ToString(AppointmentDialog.TimeFormatString));

						// always start on the hour or on the half hour
						if (i == 0 && currentDateTime.Minute % 30 != 0)
							minutesToAdd = 30 - currentDateTime.Minute % 30;
						else
							minutesToAdd = 30;

						// stop before reaching midnight
						if (dateTime.AddMinutes(minutesToAdd) >= beginDateTime)
							break;
					}
				}
			}
		}

		/// <summary>
		/// Always true when the logical day is standard. Otherwise it tests against the logical day
		/// that starts on the value's own date, using the inclusive end. A time late at night that
		/// belongs to the previous date's logical day is therefore not found here.
		/// </summary>
		internal bool IsTimeInLogicalDay(DateTime dateTime)
		{
			if (!this.IsLogicalDayDifferent)
				return true;

			DateTime startTime = dateTime.Date;
			DateTime endTime = dateTime.Date;

			// for time verification always make sure that we go til the last tick
			this.GetLogicalDayExtent(dateTime.Date, out startTime, out endTime, true);

			if (dateTime >= startTime && dateTime <= endTime)
				return true;

			return false;
		}

		/// <summary>
		/// Tests the given value against the logical days that start on its own date, the day
		/// before and the day after. This covers offsets that push a logical day across midnight in
		/// either direction, as long as the offset stays within one day.
		/// </summary>
		internal bool DoesDateIntersectWithAnyLogicalDay(DateTime dateToTest)
		{
			DateTime dt = dateToTest.Date;
			DateTime startDate = dt, endDate = dt;
			this.GetLogicalDayExtent(dt, out startDate, out endDate, false);
			// no need to check further if the duration equals 24 then we know it is midnight 12-11:59:59
			//
			if (endDate.Subtract(startDate) == UltraCalendarInfo.defaultLogicalDayDuration)
				return true;

			// check if the date is within the current logical day
			//
			if (dateToTest >= startDate && dateToTest <= endDate)
				return true;

			// next check if the date is within the previous logical day
			//
			DateTime previousStartTime = startDate.AddDays(-1);
			DateTime previousEndTime = endDate.AddDays(-1);
			if (dateToTest >= previousStartTime && dateToTest <= previousEndTime)
				return true;

			// and last check if the date is within the next logical day
			//
			DateTime nextStartTime = startDate.AddDays(1);
			DateTime nextEndTime = endDate.AddDays(1);
			if (dateToTest >= nextStartTime && dateToTest <= nextEndTime)
				return true;

			return false;
		}

		/// <summary>
		/// Same three-window test as DoesDateIntersectWithAnyLogicalDay, but applied to the logical
		/// time slot. The slot is treated as repeating once per day, so the windows step by whole
		/// days, not by the slot duration.
		/// </summary>
		internal bool DoesDateIntersectWithAnyLogicalTimeSlot(DateTime dateToTest)
		{
			DateTime dt = dateToTest.Date;
			DateTime startDate = dt, endDate = dt;
			this.GetLogicalTimeSlotExtent(dt, out startDate, out endDate, false);
			// no need to check further if the duration equals 0 then we know that no logical time slot duration was specified
			//
			if (endDate.Subtract(startDate) == UltraCalendarInfo.defaultLogicalTimeSlotDuration)
				return true;

			// check if the date is within the current logical time slot
			//
			if (dateToTest >= startDate && dateToTest <= endDate)
				return true;

			// next check if the date is within the previous logical time slot
			//
			DateTime previousStartTime = startDate.AddDays(-1);
			DateTime previousEndTime = endDate.AddDays(-1);
			if (dateToTest >= previousStartTime && dateToTest <= previousEndTime)
				return true;

			// and last check if the date is within the next logical time slot
			//
			DateTime nextStartTime = startDate.AddDays(1);
			DateTime nextEndTime = endDate.AddDays(1);
			if (dateToTest >= nextStartTime && dateToTest <= nextEndTime)
				return true;

			return false;
		}

		/// <summary>
		/// Argument order does not matter, because Duration() takes the absolute span.
		/// </summary>
		internal bool DoesDateRangeIntersectWithAnyLogicalDay(DateTime startDate, DateTime endDate)
		{
			TimeSpan logicalDuration = this.LogicalDayDuration;

			// bail out quickly if the logical day is 24 hrs as that is relative to what the calendar shows
			//
			if (logicalDuration == UltraCalendarInfo.defaultLogicalDayDuration)
				return true;

			// ok now check if there is any time slot available in the difference between the two times
			// if so bail quickly and return true
			//
			if (endDate.Subtract(startDate).Duration() > logicalDuration)
				return true;

			// ok now make the check to see if start or end date intersects with any logical day
			//
			return this.DoesDateIntersectWithAnyLogicalDay(startDate) || this.DoesDateIntersectWithAnyLogicalDay(endDate);
		}

		/// <summary>
		/// Resolves work hours for a weekday. Each of start and end is taken from the owner's
		/// per-weekday settings when that setting is explicitly set, and otherwise from the
		/// calendar's DaysOfWeek. Start and end resolve separately, so one can come from the owner
		/// and the other from the calendar. A null owner always uses the calendar values.
		/// </summary>
		internal void GetResolvedWorkDayTimes(System.DayOfWeek dayOfTheWeek, Owner owner, bool adjustEndTime, out DateTime startTime, out DateTime endTime)
		{
			startTime = UltraCalendarInfo.workDayStartTimeDefault;
			endTime = UltraCalendarInfo.workDayEndTimeDefault;

			bool startTimeSet = false;
			bool endTimeSet = false;

			// first check the owner
			//
			DayOfWeekSettings settings = null != owner ? owner.DayOfWeekSettings[dayOfTheWeek] : null;
			if (null != settings)
			{
				if (settings.ShouldSerializeWorkDayStartTime())
				{
					startTime = settings.WorkDayStartTime;
					startTimeSet = true;
				}
				if (settings.ShouldSerializeWorkDayEndTime())
				{
					endTime = settings.WorkDayEndTime;
					endTimeSet = true;
				}
			}

			// do any of the times still need resolution
			//
			if (!startTimeSet || !endTimeSet)
			{
				DayOfWeek day = this.DaysOfWeek[dayOfTheWeek];

				if (!startTimeSet)
					startTime = day.WorkDayStartTime;
				if (!endTimeSet)
					endTime = day.WorkDayEndTime;
			}

			// Moves the end back by one minute to make it inclusive. For example, 17:00 becomes
			// 16:59.
			if (adjustEndTime)
				endTime = endTime.AddMinutes(-1);

			// The date part is removed so callers compare only the time of day, whichever source
			// supplied the value.
			startTime = RemoveDate(startTime);
			endTime = RemoveDate(endTime);
		}

		/// <summary>
		/// An explicitly set owner value wins. Any DefaultableBoolean other than True then counts
		/// as not a work day. An unset owner value falls back to the calendar's weekday setting.
		/// </summary>
		internal bool GetResolvedIsWorkDay(System.DayOfWeek dayOfTheWeek, Owner owner)
		{
			DayOfWeekSettings settings = null != owner ? owner.DayOfWeekSettings[dayOfTheWeek] : null;
			if (null != settings && settings.ShouldSerializeIsWorkDay())
				return settings.IsWorkDay == DefaultableBoolean.True;

			return this.DaysOfWeek[dayOfTheWeek].IsWorkDay;
		}

		internal Outlook2007ColorSchemeManager Outlook2007ColorSchemeManager
		{
			get
			{
				if (this.colorSchemeManager == null)
					this.colorSchemeManager = new Outlook2007ColorSchemeManager(this);
				return this.colorSchemeManager;
			}
		}

		/// <summary>
		/// This will cause reminder timers to fire off immediately, rather then waiting for the next expected event.
		/// </summary>
		/// <remarks>
		/// <para class="note"><b>Note:</b> Another alternative would be to call this method whenever your application comes into focus.</para>
		/// </remarks>
		public void CheckAppointmentReminders()
		{
			// Seconds are removed from the current time before the reminder check.
			TimerServer.CheckAppointmentReminders(RemoveSeconds(System.DateTime.Now));
		}

		internal bool IsPopulatingCollectionFromDataSource
		{
			get
			{
				return this.DataBindingsForAppointments.IsSynchronizingWithDataSource ||
						this.DataBindingsForOwners.IsSynchronizingWithDataSource ||
						this.DataBindingsForNotes.IsSynchronizingWithDataSource;
			}
		}

		internal int VisibleActivityVersion { get { return this.visibleActivityVersion; } }
		internal int MinDateMaxDateVersion { get { return this.minDateMaxDateVersion; } }

		/// <summary>
		/// Skips 0 when wrapping on overflow. A version of 0 can then stand for "never recorded" in
		/// a cache, because a live version never equals it after wrapping.
		/// </summary>
		private void BumpMinDateMaxDateVersion()
		{
			++this.minDateMaxDateVersion;

			if (this.minDateMaxDateVersion == 0)
				++this.minDateMaxDateVersion;
		}

		#region Deserialization related
		internal Serialization.Binder DeserializationBinder
		{
			get
			{
				if (null == this.deserializationBinder)
					this.deserializationBinder = new Serialization.Binder();

				return this.deserializationBinder;
			}
		}

		#endregion Deserialization related

		#region IsInWorkingHours

		/// <summary>
		/// Determines whether a time slot falls within the range of specified work day for a specifed date.
		/// </summary>
		/// <param name="date">The specific calendar day for determining whether work hours are acceptable. Note that the time of the passed date is insignificant.</param>
		/// <param name="timeSlot">The time slot to test for acceptability.</param>
		/// <returns>
		/// <para>False: The specified time is outside the calendar's working hours according to the <see cref="UltraCalendarInfo"/>'s <see cref="UltraCalendarInfo.DaysOfWeek"/> property.</para>
		/// <para>True: If the specified time is inside the calendar's working hours according to the <see cref="UltraCalendarInfo"/>'s <see cref="UltraCalendarInfo.DaysOfWeek"/> property.</para>
		/// </returns>
		internal bool IsInWorkingHours(DateTime date, TimeSlot timeSlot)
		{
			// A null time slot counts as outside working hours.
			if (null == timeSlot)
				return false;

			DayOfWeek day = this.DaysOfWeek[date.DayOfWeek];
			if (!day.IsWorkDay)
				return false;

			// Only the calendar's DaysOfWeek settings are used here, with no owner overrides. Only
			// the time-of-day parts of the slot and the work day are compared.
			TimeSpan workDayStart = day.WorkDayStartTime.TimeOfDay;
			TimeSpan workDayEnd = day.WorkDayEndTime.TimeOfDay;

			return TimeRange.IsTimeSpanInRange(timeSlot.StartTime.TimeOfDay, timeSlot.EndTime.TimeOfDay, workDayStart, workDayEnd);
		}

		/// <summary>
		/// Determines whether a start and end time falls within the range of that day of the week.
		/// </summary>
		/// <param name="startTime">The full date and time to begin the time slot</param>
		/// <param name="endTime">The full date and time to end the time slot</param>
		/// <param name="observeTime">Whether to observe the time, or just return whether it is a work day.</param>
		/// <returns>True if the time falls within the range of that day, or if obeserveTime is False and it is a work day.</returns>
		internal bool IsInWorkingHours(DateTime startTime, DateTime endTime, bool observeTime)
		{
			// The weekday comes from startTime alone. Both ends are reduced to time of day, so a
			// range that crosses midnight is judged against the start day's hours.
			System.DayOfWeek dow = startTime.DayOfWeek;

			DayOfWeek day = this.DaysOfWeek[dow];

			TimeSpan startTimeSpan = startTime.TimeOfDay;
			TimeSpan endTimeSpan = endTime.TimeOfDay;

			// Only an explicit True counts; any other DefaultableBoolean result gives false.
			DefaultableBoolean res = day.IsInWorkingHours(ref startTimeSpan, ref endTimeSpan, observeTime, true, true);

			return res == DefaultableBoolean.True;
		}

		#endregion IsInWorkingHours

		/// <summary>
		/// Returns the collection of Project objects that are bound to the UltraCalendarInfo component.
		/// </summary>
		/// <seealso cref="UltraCalendarInfo"/>
		/// <seealso cref="ProjectsCollection"/>
		/// <seealso cref="ProjectsDataBinding"/>
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public ProjectsCollection Projects
		{
			get
			{
				// Created lazily and subscribed once, so the change handler is attached a single
				// time per instance.
				if (null == this.projects)
				{
					this.projects = new ProjectsCollection(this);

					this.projects.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				// on the getter only sync if we are not currently processing the
				// data binding list
				//
				if (this.dataBindingsForProjects != null && !this.dataBindingsForProjects.IsInOnBindingListChanged)
					this.dataBindingsForProjects.SyncCallback();

				return projects;
			}
		}

		/// <summary>
		/// Indicates whether the Schedule.Project property contents should be serialized at design-time.
		/// </summary>
		/// <returns>
		/// <para class="body">True if the property contents should be serialized, false otherwise.</para>
		/// </returns>
		/// <seealso cref="Projects"/>
		protected internal bool ShouldSerializeProjects()
		{
			return null != this.projects && this.projects.ShouldSerialize();
		}

		/// <summary>
		/// Expected to be used primarily at design time. Resets the Projects collection to it's initial state.
		/// </summary>
		public void ResetProjects()
		{
			if (null != this.projects)
				this.projects.Reset(true, this.isDisposing);
		}

		/// <summary>
		/// Returns the collection of <see cref="Task"/> objects bound to this <see cref="UltraCalendarInfo"/>. An empty collection is returned if there are no tasks.
		/// </summary>
		/// <remarks>
		/// <para class="body">Use the Tasks property when you wish to specify which <see cref="Task"/> objects the calendar should show.</para>
		/// <para class="body">If you wish to bind the Tasks collection to a back-end data source you should use this collection after binding has completed. The <see cref="UltraCalendar.BeforeDataSourceBinding"/> event is fired before binding has occurred and the <see cref="UltraCalendar.AfterDataSourceBinding"/> event is fired after binding has occurred and all rows have been loaded.</para>
		/// </remarks>
		/// <seealso cref="Task"/>
		/// <seealso cref="TasksCollection"/>
		/// <seealso cref="TasksDataBinding"/>
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public RootTasksCollection Tasks
		{
			get
			{
				// lazy creation
				if (null == this.tasks)
				{
					this.tasks = new RootTasksCollection(this);

					this.tasks.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				// on the getter only sync if we are not currently processing the
				// data binding list
				//
				if (this.dataBindingsForTasks != null && !this.dataBindingsForTasks.IsInOnBindingListChanged)
					this.dataBindingsForTasks.SyncCallback();

				return tasks;
			}
		}

		/// <summary>
		/// Indicates whether the Schedule.Tasks property contents should be serialized at design-time.
		/// </summary>
		/// <returns>
		/// <para class="body">True if the property contents should be serialized, false otherwise.</para>
		/// </returns>
		/// <seealso cref="Tasks"/>
		protected internal bool ShouldSerializeTasks()
		{
			return null != this.tasks && this.tasks.ShouldSerialize();
		}

		/// <summary>
		/// Expected to be used primarily at design time. Resets the Tasks collection to it's initial state.
		/// </summary>
		public void ResetTasks()
		{
			if (null != this.tasks)
				this.tasks.Reset(TasksCollection.Notification.All, this.isDisposing);
		}

		/// <summary>
		/// Returns an instance of the <see cref="TasksDataBinding"/> class.
		/// </summary>
		/// <remarks>
		/// <para class="body">Use this property to link the <see cref="Tasks"/> with the specified data source object for the active calendar control. The data source can be any component that acts as a data source to the calendar control and implements either the IList interface or the IListSource interface.</para>
		/// </remarks>
		/// <seealso cref="Task"/>
		/// <seealso cref="TasksCollection"/>
		/// <seealso cref="TasksDataBinding"/>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public TasksDataBinding DataBindingsForTasks
		{
			get
			{
				// Created on first access, so merely reading this property makes a binding object
				// exist.
				if (null == this.dataBindingsForTasks)
				{
					this.dataBindingsForTasks = new TasksDataBinding(this);
					this.dataBindingsForTasks.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.dataBindingsForTasks;
			}
		}

		/// <summary>
		/// Indicates whether the Infragistics.Win.UltraWinSchedule.UltraCalendarInfo.DataBindingsForTasks property contents should be serialized\codegen'd at design-time.
		/// </summary>
		/// <returns>
		/// <para class="body"> true if the property contents should be serialized, false otherwise.</para>
		/// </returns>
		/// <seealso cref="DataBindingsForTasks"/>
		protected bool ShouldSerializeDataBindingsForTasks()
		{
			return null != this.dataBindingsForTasks && this.dataBindingsForTasks.ShouldSerialize();
		}

		/// <summary>
		/// Expected to be used primarily at design time. Resets the DataBindingsForTasks property to its default state.</summary>
		/// <seealso cref="DataBindingsForTasks"/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetDataBindingsForTasks()
		{
			if (null != this.dataBindingsForTasks)
				this.dataBindingsForTasks.Reset();
		}

		/// <summary>
		/// Returns an instance of the <see cref="ProjectsDataBinding"/> class.
		/// </summary>
		/// <remarks>
		/// <para class="body">Use this property to link the <see cref="Projects"/> collection with the specified data source object for the active calendar control. The data source can be any component that acts as a data source to the calendar control and implements either the IList interface or the IListSource interface.</para>
		/// </remarks>
		/// <seealso cref="Project"/>
		/// <seealso cref="ProjectsCollection"/>
		/// <seealso cref="ProjectsDataBinding"/>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ProjectsDataBinding DataBindingsForProjects
		{
			get
			{
				if (null == this.dataBindingsForProjects)
				{
					this.dataBindingsForProjects = new ProjectsDataBinding(this);
					this.dataBindingsForProjects.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.dataBindingsForProjects;
			}
		}

		/// <summary>
		/// Indicates whether the Schedule.UltraCalendarInfo.DataBindingsForProjects property contents should be serialized\codegen'd at design-time.
		/// </summary>
		/// <returns>
		/// <para class="body"> true if the property contents should be serialized, false otherwise.</para>
		/// </returns>
		/// <seealso cref="DataBindingsForProjects"/>
		protected bool ShouldSerializeDataBindingsForProjects()
		{
			return null != this.dataBindingsForProjects && this.dataBindingsForProjects.ShouldSerialize();
		}

		/// <summary>
		/// Expected to be used primarily at design time. Resets the DataBindingsForProjects property to its default state.</summary>
		/// <seealso cref="DataBindingsForProjects"/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetDataBindingsForProjects()
		{
			if (null != this.dataBindingsForProjects)
				this.dataBindingsForProjects.Reset();
		}

		/// <summary>
		/// Invokes the <see cref="TaskDataInitialized"/> event.
		/// </summary>
		///<param name="e">A <see cref="TaskDataInitializedEventArgs"/>.</param>
		protected internal virtual void OnTaskDataInitialized(TaskDataInitializedEventArgs e)
		{
			// Each On* method returns quietly when there are no handlers, or when the event
			// manager does not allow the event. The in-progress count is always decremented in
			// finally, even if a handler throws.
			if (null == this.TaskDataInitialized)
				return;

			if (!this.EventManager.CanFireEvent(CalendarInfoEventIds.TaskDataInitialized))
				return;

			this.EventManager.IncrementInProgress(CalendarInfoEventIds.TaskDataInitialized);

			try
			{
				this.TaskDataInitialized(this, e);
			}
			finally
			{
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.TaskDataInitialized);
			}
		}

		/// <summary>
		/// Invokes the <see cref="ProjectDataInitialized"/> event.
		/// </summary>
		///<param name="e">A <see cref="ProjectDataInitializedEventArgs"/>.</param>
		protected internal virtual void OnProjectDataInitialized(ProjectDataInitializedEventArgs e)
		{
			if (null == this.ProjectDataInitialized)
				return;

			if (!this.EventManager.CanFireEvent(CalendarInfoEventIds.ProjectDataInitialized))
				return;

			this.EventManager.IncrementInProgress(CalendarInfoEventIds.ProjectDataInitialized);

			try
			{
				this.ProjectDataInitialized(this, e);
			}
			finally
			{
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.ProjectDataInitialized);
			}
		}

		/// <summary>
		/// Invokes the <see cref="TaskDataError"/> event.
		/// </summary>
		///<param name="e">A <see cref="TaskDataErrorEventArgs"/>.</param>
		protected internal virtual void OnTaskDataError(TaskDataErrorEventArgs e)
		{
			if (null == this.TaskDataError)
				return;

			if (!this.EventManager.CanFireEvent(CalendarInfoEventIds.TaskDataError))
				return;

			this.EventManager.IncrementInProgress(CalendarInfoEventIds.TaskDataError);

			try
			{
				this.TaskDataError(this, e);
			}
			finally
			{
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.TaskDataError);
			}
		}

		/// <summary>
		/// Invokes the <see cref="ProjectDataError"/> event.
		/// </summary>
		///<param name="e">A <see cref="ProjectDataErrorEventArgs"/>.</param>
		protected internal virtual void OnProjectDataError(ProjectDataErrorEventArgs e)
		{
			if (null == this.ProjectDataError)
				return;

			if (!this.EventManager.CanFireEvent(CalendarInfoEventIds.ProjectDataError))
				return;

			this.EventManager.IncrementInProgress(CalendarInfoEventIds.ProjectDataError);

			try
			{
				this.ProjectDataError(this, e);
			}
			finally
			{
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.ProjectDataError);
			}
		}

		/// <summary>
		/// Invokes the <see cref="TaskConstraintViolation"/> event.
		/// </summary>
		///<param name="e">A <see cref="TaskConstraintViolationEventArgs"/>.</param>
		protected internal virtual void OnTaskConstraintViolation(TaskConstraintViolationEventArgs e)
		{
			if (null == this.TaskConstraintViolation)
				return;

			if (!this.EventManager.CanFireEvent(CalendarInfoEventIds.TaskConstraintViolation))
				return;

			this.EventManager.IncrementInProgress(CalendarInfoEventIds.TaskConstraintViolation);

			try
			{
				this.TaskConstraintViolation(this, e);
			}
			finally
			{
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.TaskConstraintViolation);
			}
		}

		/// <summary>
		/// Raises the event directly, bypassing the EventManager gating and the in-progress
		/// tracking that OnTaskConstraintViolation applies.
		/// </summary>
		internal void FireTaskConstraintViolation(TaskConstraintViolationEventArgs args)
		{
			if (null != this.TaskConstraintViolation)
				this.TaskConstraintViolation(this, args);
		}

		internal ValueList TaskContraintValueList
		{
			get
			{
				// Value lists are built once on first use and cached for the life of this
				// instance.
				if (null == this.taskContraintValueList)
					this.taskContraintValueList = Task.GetValueList(TaskPropertyIds.Constraint);
				return this.taskContraintValueList;
			}
		}
		internal ValueList TaskContraintValueListSummary
		{
			get
			{
				if (null == this.taskContraintValueListSummary)
					this.taskContraintValueListSummary = Task.GetValueList(TaskPropertyIds.Constraint, true);
				return this.taskContraintValueListSummary;
			}
		}
		internal ValueList TaskDependencyTypeValueList
		{
			get
			{
				if (null == this.taskDependencyTypeValueList)
					this.taskDependencyTypeValueList = Task.GetValueList(TaskPropertyIds.DependencyType);
				return this.taskDependencyTypeValueList;
			}
		}

		/* The same nested class stands in UltraCalendarInfo.SettingsAndDataBinding.cs; this repeat is left out.
		/// <summary>
		/// For internal use only. Not supported.
		/// </summary>
		[SettingsGroupName("Infragistics.Win.UltraWinSchedule.UltraCalendarInfo")]
		public class UltraCalendarInfoApplicationSettings : UltraApplicationSettingsBase
		{
			/// <summary>
			/// For internal use only. Not supported.
			/// </summary>
			public UltraCalendarInfoApplicationSettings(IComponent owner, string settingsKey)
				: base(owner, settingsKey)
			{
			}

			/// <summary>
			/// For internal use only. Not supported.
			/// </summary>
			[UserScopedSetting()]
			public byte[] BinaryData
			{
				get
				{
					return (byte[])this["BinaryData"];
				}
				set
				{
					this["BinaryData"] = value;
				}
			}

			/// <summary>
			/// For internal use only. Not supported.
			/// </summary>
			[UserScopedSetting()]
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
			
		} */
    }

	/// <summary>
	/// <see cref="EditorBrowsableAttribute"/> applied to prevent access to expandable properties.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	// Applied CalendarInfoConverter type since we want to indicate that no properties are available for expansion
	//
	public class CalendarInfoConverter: ComponentConverter
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public CalendarInfoConverter()
			: base(typeof(UltraCalendarInfo))
		{
		}

		/// <summary>
		/// Specifies whether this object supports properties.
		/// </summary>
		/// <param name="context">A <see cref="ITypeDescriptorContext"/> that provides a format context that can be used to extract additional information about the environment from which this converter is invoked.</param>
		/// <returns>Always false, so that the properties are not offered for expansion.</returns>
		public override bool GetPropertiesSupported(ITypeDescriptorContext context)
		{
			// Return false so the standard properties grid won't try to expand
			// our properties
			//
			return false;
		}
	}
}
