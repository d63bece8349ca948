/*
 * Collects the appointments, holidays and notes to show for a range of dates, then answers
 * per-date layout questions about them. AddAppointments, AddHolidays and AddNotes fill the list
 * and leave out any activity that falls only on hidden days of the week. GetActivitiesForDate,
 * GetNumberOfVisibleDaysActivitySpans, IsStartDate, IsEndDate and GetFirstVisibleDateOfActivity
 * then map activities onto dates, and a non-default logical day offset or duration moves
 * appointment boundaries away from midnight. SetActivityVersionNumbers, SetLogicalDayInfo,
 * DayUIElements and Owner record what the list was built for, so that CanReuse can later compare
 * those values with the current calendar state. The IComparer implementation lets the list be
 * sorted with the same ordering as ControlWithActivityBase.
 */
using System;
using System.Collections;

using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
	/// <summary>
	/// Used in cases where the CalendarInfo is story a re-used collection. 
	/// See PARIS Nov 05 Item 32.
	/// </summary>
	internal class ActivitiesArrayList : ArrayList, IComparer
	{
		#region Private Variables

		/// <summary>
		/// Assigned only in the constructor; its logical day settings drive IsLogicalDayDifferent,
		/// IsFirstDisplayDateForAppointment and IsStartDate/IsEndDate.
		/// </summary>
		private UltraCalendarInfo		calendarInfo				= null;
		/// <summary>
		/// Compared date by date in IsSameAs; while it is null, IsSameAs and CanReuse return false.
		/// </summary>
		private DayUIElement[]			dayUIElements				= null;
		private Owner					owner						= null;
		/// <summary>
		/// Snapshot of the calendar's visible-activity version, taken in the constructor and
		/// refreshed by CanReuse whenever it differs.
		/// </summary>
		private int						visibleActivityVersion		= 0;
		private int						visibleOwnersVersion		= 0;

		/// <summary>
		/// Together with endDate, the range the list was built for; startDate decides first-display
		/// days for appointments that begin before it, and endDate bounds the span walk for logical
		/// days.
		/// </summary>
		private DateTime				startDate					= DateTime.MinValue;
		private DateTime				endDate						= DateTime.MinValue;
		/// <summary>
		/// Index 0 holds the logical day duration and index 1 the offset; both stay TimeSpan.Zero
		/// until SetLogicalDayInfo is called.
		/// </summary>
		private TimeSpan[]				logicalDayInfo				= new TimeSpan[2];

		// 0 == appointments, 1 == notes, 2 == holidays
		private int[]					activityCollectionVersionNumbers = new int[3];

		#endregion // Private Variables

		#region Constructor

		/// <summary>
		/// calendarInfo must not be null, because its versions are read at once; capacity only
		/// presizes the list.
		/// </summary>
		public ActivitiesArrayList(int capacity, 
			UltraCalendarInfo calendarInfo, 
			DateTime startDate, 
			DateTime endDate)
			: base(capacity)
		{
			this.calendarInfo		= calendarInfo;
			this.startDate			= startDate;
			this.endDate			= endDate;

			this.visibleActivityVersion = this.calendarInfo.VisibleActivityVersion;
			this.visibleOwnersVersion = this.calendarInfo.Owners.VersionOwnerVisibility;
		}

		#endregion // Constructor
		
		#region IComparer.Compre

		/// <summary>
		/// Passing this list to Sort gives the same order as
		/// ControlWithActivityBase.ActivitySortComparer.
		/// </summary>
		int IComparer.Compare(object obj1, object obj2)
		{
			return ControlWithActivityBase.ActivitySortComparer.Compare(obj1, obj2);
		}

		#endregion // IComparer.Compare

		#region AddAppointments

		internal void AddAppointments(AppointmentsSubsetCollection appointments)
		{
			for (int i = 0; i < appointments.Count; i++)
			{
				Appointment appointment = appointments[i];

				if (appointment.VisibleResolved)
				{
					// Both ends are cut to midnight so the loop steps through whole calendar days.
					// For example, an appointment from Saturday 22:00 to Sunday 02:00 with both
					// days hidden checks Saturday, then Sunday, then stops with
					// allDaysAreInvisible still true, so it is not added.
					DateTime appointmentStart = appointment.StartDateTime.Date;
					DateTime appointmentFinish = appointment.EndDateTime.Date;

					// Check to ensure that at least one visible day is inclusive.
					// We should not add an appointment that occurs but is not visible.
					UltraCalendarInfo appointmentCalInfo = appointment.CalendarInfo;
					bool allDaysAreInvisible = true;

					while (appointmentStart <= appointmentFinish)
					{
						if (appointmentCalInfo.DaysOfWeek[appointmentStart.DayOfWeek].Visible)
						{
							allDaysAreInvisible = false;
							break;
						}

						appointmentStart = appointmentStart.AddDays(1);
					}

					if (!allDaysAreInvisible)
					{
						DateTime appStart = appointment.StartDateTime;
						DateTime appEnd = appointment.EndDateTime;
						DateTime startDate = appStart.Date;
						DateTime endDate = startDate;

						// The two initial values are overwritten with the logical day extent of
						// the appointment's start date.
						appointmentCalInfo.GetLogicalDayExtent(appStart.Date, out startDate, out endDate);

						TimeSpan difference = appEnd.Subtract(appStart);
						// An appointment shorter than a day is added only if it overlaps the
						// logical day of its own start date; one day or longer is always added.
						if (difference.TotalDays < 1)
						{
							if (UltraCalendarInfo.DoDateRangesIntersect(appStart, appEnd, startDate, endDate))
							{
								this.Add(appointment);
							}
						}
						else
						{
							// We need to ensure that anything that is longer than the logical day
							// is added to the list
							this.Add(appointment);
						}
					}
				}
			}
		}

		#endregion // AddAppointments

		#region AddHolidays

		internal void AddHolidays(HolidaysSubsetCollection holidays)
		{
			for (int i = 0; i < holidays.Count; i++)
			{
				Holiday holiday = holidays[i];

				// Holidays are tested with Visible, while appointments and notes use
				// VisibleResolved.
				if (holiday.Visible)
				{
					DateTime stDate = holiday.StartDate.Date;
					DateTime endDate = holiday.EndDate.Date;

					// Check to ensure that at least one visible day is inclusive.
					// We should not add a holiday that occurs but is not visible.
					UltraCalendarInfo holidayCalInfo = holiday.CalendarInfo;
					bool allDaysAreInvisible = true;

					// The walk includes the end date, so a one-day holiday checks exactly one
					// weekday.
					while (stDate <= endDate)
					{
						if (holidayCalInfo.DaysOfWeek[stDate.DayOfWeek].Visible)
						{
							allDaysAreInvisible = false;
							break;
						}

						stDate = stDate.AddDays(1);
					}

					if (!allDaysAreInvisible)
					{
						this.Add(holiday);
					}
				}
			}
		}

		#endregion // AddHolidays

		#region AddNotes

		internal void AddNotes(NotesSubsetCollection notes)
		{
			for (int i = 0; i < notes.Count; i++)
			{
				// A note occupies one date, so only that date's weekday visibility is checked.
				if (notes[i].VisibleResolved)
				{
					// Check to ensure that the note is visible.
					// We should not add a note that occurs but is not visible.
					if (notes[i].CalendarInfo.DaysOfWeek[notes[i].Date.DayOfWeek].Visible)
					{
						this.Add(notes[i]);
					}
				}
			}
		}

		#endregion // AddNotes

		// The span of an activity is calculated by factoring in the start date of the day element
		// as specified by the primary context.
		//
		#region GetNumberOfVisibleDaysActivitySpans

		internal int GetNumberOfVisibleDaysActivitySpans(object activity, DateTime startDate)
		{
			// Stays 0 for null or for any type other than Appointment, Holiday or Note.
			int spans = 0;

			if (null != activity)
			{
				#region Appointment

				if (activity is Appointment)
				{
					Appointment appointment = (Appointment)activity;

					DateTime appStart = appointment.StartDateTime;
					DateTime appEnd = appointment.EndDateTime;

					UltraCalendarInfo appointmentCalInfo = appointment.CalendarInfo;

					// Taken only when the offset or duration differs from the defaults.
					if (appointmentCalInfo.LogicalDayOffset != TimeSpan.Zero || appointmentCalInfo.LogicalDayDuration != UltraCalendarInfo.defaultLogicalDayDuration)
					{
						DateTime startDatePlusOffset = startDate;
						DateTime endDatePlusOffset = startDate;
						appointmentCalInfo.GetLogicalDayExtent(startDate, out startDatePlusOffset, out endDatePlusOffset);

						// An appointment whose date lies after the end of startDate's logical day
						// does not appear there, so it spans nothing.
						if (appStart.Date > (endDatePlusOffset))
						{
							return 0;
						}

						int spn = 0;
						// Here the count walks from the startDate argument to the end of the list
						// range (this.endDate). Each visible day
						// whose logical extent overlaps the appointment counts once.
						DateTime dt = startDate;
						// The walk runs to this.endDate rather than to the appointment's end, so
						// the count is limited to days inside the list's range.
						while (dt <= this.endDate)
						{
							if (appointmentCalInfo.DaysOfWeek[dt.DayOfWeek].Visible)
							{
								DateTime compareStart = dt;
								DateTime compareEnd = dt;
								appointmentCalInfo.GetLogicalDayExtent(dt, out compareStart, out compareEnd);

								if (UltraCalendarInfo.DoDateRangesIntersect(appStart, appEnd, compareStart, compareEnd))
								{
									spn++;
								}
							}

							dt = dt.AddDays(1);
						}

						spans = spn >= 0 ? spn : 0;
					}
					else
					{
						// With default logical days, an appointment that starts on a later date
						// contributes nothing at startDate.
						if (appStart.Date > startDate)
						{
							return 0;
						}

						int spn = 0;
						DateTime dt = startDate;
						// Example with all days visible: startDate is Monday and a non-all-day
						// appointment runs from Monday 09:00 to Wednesday 00:00. Monday counts,
						// then Tuesday counts, then the break fires when dt reaches Wednesday,
						// giving 2. As an all-day event it also counts Wednesday, giving 3.
						while (dt <= appEnd)
						{
							if (appointmentCalInfo.DaysOfWeek[dt.DayOfWeek].Visible)
							{
								spn += 1;
							}

							dt = dt.AddDays(1);

							// If an appointment that is not an all day event ends
							// exactly at the start of its end date, then do not span
							// over that day.
							//
							if (dt.Date == appEnd.Date && appEnd == appEnd.Date && !appointment.AllDayEvent)
								break;
						}

						spans = spn >= 0 ? spn : 0;
					}

				}

				#endregion // Appointment

				#region Holiday

				else if (activity is Holiday)
				{
					Holiday holiday = (Holiday)activity;

					DateTime hStartDate = holiday.StartDate.Date;
					DateTime hEndDate = holiday.EndDate.Date;

					// A holiday that starts after startDate spans nothing from there; otherwise
					// visible days are counted through hEndDate inclusive.
					if (hStartDate > startDate)
						return 0;

					int spn = 0;
					DateTime dt = startDate;
					while (dt <= hEndDate)
					{
						if (holiday.CalendarInfo.DaysOfWeek[dt.DayOfWeek].Visible)
						{
							spn ++;
						}

						dt = dt.AddDays(1);
					}

					spans = spn >= 0 ? spn : 0;
				}

				#endregion // Holiday

				#region Note

				else if (activity is Note)
				{
					Note note = (Note)activity;

					// A note spans one day when its weekday is visible and none otherwise.
					if (note.CalendarInfo.DaysOfWeek[note.Date.DayOfWeek].Visible)
					{
						spans = 1;
					}
					else
						spans = 0;
				}

				#endregion // Note

			}

			return spans;
		}

		#endregion // GetNumberOfVisibleDaysActivitySpans

		#region GetActivitiesForDate

		internal ArrayList GetActivitiesForDate(DateTime date, bool useStartDateOnly, bool includeAllIntersectingAppointments)
		{
			// The time is dropped so comparisons with the .Date values below match.
			date = date.Date;

			ArrayList activities = new ArrayList(this.Count);

			UltraCalendarInfo calInfo = this.calendarInfo;

			for (int i = 0; i < this.Count; i++)
			{
				Appointment appointment = this[i] as Appointment;
				Holiday holiday = this[i] as Holiday;
				Note note = this[i] as Note;

				// Computed for every item but used only by the useStartDateOnly branches for
				// appointments and holidays.
				DateTime firstVisibleDateOfActivity = this.GetFirstVisibleDateOfActivity(this[i]);

				if (null != appointment)
				{
					// The bound window is a fixed 24 hours from the offset date, not the logical
					// day duration.
					if (this.IsLogicalDayDifferent)
					{
						DateTime boundStart = date;
						DateTime boundEnd = date;

						calInfo.ApplyLogicalDayOffset(ref boundStart);
						boundEnd = boundStart.AddDays(1);

						// The date is taken when it is the appointment's first display date;
						// otherwise it is taken only if the caller asked for every intersecting
						// appointment.
						if (this.IsFirstDisplayDateForAppointment(appointment, date, useStartDateOnly))
						{
							activities.Add(appointment);
						}
						else if (includeAllIntersectingAppointments && UltraCalendarInfo.DoDateRangesIntersect(appointment.StartDateTime, appointment.EndDateTime, boundStart, boundEnd))
						{
							activities.Add(appointment);
						}
					}
					else
					{
						if (useStartDateOnly)
						{
							// We need to get an appointment's first visible date
							if (firstVisibleDateOfActivity.Date == date.Date)
							{
								activities.Add(appointment);
							}
						}
						else
						{
							// With default logical days and useStartDateOnly false, an appointment
							// appears on every date from its start date through its end date
							// inclusive.
							if (appointment.StartDateTime.Date <= date)
							{
								if (appointment.EndDateTime.Date >= date)
								{
									activities.Add(appointment);
								}
							}
						}
					}
				}
				else if (null != holiday)
				{
					if (useStartDateOnly)
					{
						// We need to get a holiday's first visible date
						if (firstVisibleDateOfActivity.Date == date.Date)
						{
							activities.Add(holiday);
						}
					}
					else
					{
						if (holiday.StartDate.Date <= date)
						{
							if (holiday.EndDate.Date >= date)
							{
								activities.Add(holiday);
							}
						}
					}
				}
				else if (null != note)
				{
					if (note.Date.Date == date.Date)
					{
						activities.Add(note);
					}
				}
			}

			// Returns null rather than an empty list when nothing matches, so callers must test
			// for null.
			return activities.Count > 0 ? activities : null;
		}

		#endregion // GetActivitiesForDate

		#region IsFirstDisplayDateForAppointment

		private bool IsFirstDisplayDateForAppointment(Appointment appointment, DateTime date, bool useStartDateOnly)
		{
			if (null == appointment)
				return false;

			// This tests the calendar's IsLogicalDayDifferent, not the private property of the
			// same name in this class.
			if (!this.calendarInfo.IsLogicalDayDifferent)
			{
				if (useStartDateOnly)
					return appointment.StartDateTime.Date == date;
				else
				{
					// The end date is exclusive here: an appointment from Monday to Wednesday
					// gives true for Monday and Tuesday but not for Wednesday.
					if (appointment.StartDateTime.Date <= date)
						return date < appointment.EndDateTime.Date;

					return false;
				}
			}
			else
			{
				DateTime compareStart = date;
				DateTime compareEnd = date;

				this.calendarInfo.GetLogicalDayExtent(date, out compareStart, out compareEnd);

				DateTime appointmentStart = appointment.StartDateTime;
				DateTime appointmentEnd = appointment.EndDateTime;

				// A date is a first display date when the appointment overlaps this logical day
				// but not the one before it. When useStartDateOnly is false and the appointment
				// began before the list's startDate, any overlapping day also counts, so the part
				// cut off at the start of the range still gets drawn.
				if (UltraCalendarInfo.DoDateRangesIntersect(appointmentStart, appointmentEnd, compareStart, compareEnd))
				{
					// In case of multiday events not spanning entire logical day, the event may
					// be drawn in two parts. Once at the beginning on the day and other one at the
					// end of that day. Handle that case here.
					if (!UltraCalendarInfo.DoDateRangesIntersect(appointmentStart, appointmentEnd,
						compareStart.AddDays(-1), compareEnd.AddDays(-1))
						|| (!useStartDateOnly && appointmentStart < this.startDate))
					{
						return true;
					}
				}

				return false;
			}
		}

		#endregion // IsFirstDisplayDateForAppointment

		#region GetActivityHeight

		/// <summary>
		/// The height comes from the control for each activity type; null and unknown types give 0.
		/// </summary>
		internal int GetActivityHeight(UltraMonthViewSingle control, object activity)
		{
			if ( null == activity )
				return 0;

			Appointment appointment = activity as Appointment;
			Holiday holiday = activity as Holiday;
			Note note = activity as Note;

			int height = 0;

			if (appointment != null)
				height = control.GetAppointmentRectHeight(appointment);
			else if (holiday != null)
				height = control.GetHolidayRectHeight(holiday);
			else if (note != null)
				height = control.GetNoteRectHeight(note);

			return height;
		}

		#endregion // GetActivityHeight

		#region IsStartDate

		internal bool IsStartDate(object activity, DateTime date)
		{
			if (null == activity)
				return false;

			Appointment appointment = activity as Appointment;
			Holiday holiday = activity as Holiday;
			Note note = activity as Note;

			if (null != appointment)
			{
				DateTime dt = date;
				// The date is moved by ApplyLogicalDayOffset, and the start counts when it falls
				// in the 24-hour half-open window that begins there.
				this.calendarInfo.ApplyLogicalDayOffset(ref dt);

				return appointment.StartDateTime >= dt &&
					appointment.StartDateTime < dt.AddDays(1);
			}
			else if (null != holiday)
			{
				if (holiday.StartDate.Date == date)
					return true;
			}
			else if (null != note)
			{
				if (note.Date.Date == date)
					return true;
			}

			return false;
		}

		#endregion // IsStartDate

		#region IsEndDate

		internal bool IsEndDate(object activity, DateTime date)
		{
			if (null == activity)
				return false;

			Appointment appointment = activity as Appointment;
			Holiday holiday = activity as Holiday;
			Note note = activity as Note;

			if (null != appointment)
			{
				// Same half-open window as IsStartDate: an end exactly at dt.AddDays(1) belongs to
				// the following date, not to this one.
				DateTime dt = date;
				this.calendarInfo.ApplyLogicalDayOffset(ref dt);

				// An appointment that ends just a couple milliseconds beyond the logical
				// day offset date must not also be considered to end on the previous day.
				// This can happen because of rounding issues related to the iCal import
				// round trip from storage which stores down to the ms.
				//
				return appointment.EndDateTime >= dt &&
					appointment.EndDateTime < dt.AddDays(1);
			}
			else if (null != holiday)
			{
				if (holiday.EndDate.Date == date)
					return true;
			}
			else if (null != note)
			{
				if (note.Date.Date == date)
					return true;
			}

			return false;
		}

		#endregion // IsEndDate

		#region IsMultiDay

		internal bool IsMultiDay(object activity)
		{
			// Notes are never multi-day.
			if (null == activity || activity is Note)
				return false;

			Appointment appointment = activity as Appointment;
			Holiday holiday = activity as Holiday;

			// Full StartDate and EndDate values are compared, so any difference in their times
			// also makes a holiday multi-day.
			if (null != appointment)
				return appointment.IsMultiDay;
			else
				return null != holiday && holiday.StartDate != holiday.EndDate;
		}

		#endregion // IsMultiDay

		#region GetFirstVisibleDateOfActivity

		internal DateTime GetFirstVisibleDateOfActivity(object activity)
		{
			// MaxValue is returned for null so that no real date matches it.
			if (null == activity)
				return DateTime.MaxValue;

			Appointment appointment = activity as Appointment;
			Holiday holiday = activity as Holiday;
			Note note = activity as Note;

			DateTime stDate = DateTime.MinValue;
			DateTime endDate = DateTime.MinValue;
			UltraCalendarInfo calInfo = null;

			if (null != appointment)
			{
				// For appointments, the returned value keeps the start's time of day;
				// GetActivitiesForDate compares only its Date.
				stDate = appointment.StartDateTime;
				endDate = appointment.EndDateTime;
				calInfo = appointment.CalendarInfo;
			}
			else if (null != holiday)
			{
				stDate = holiday.StartDate.Date;
				endDate = holiday.EndDate.Date;
				calInfo = holiday.CalendarInfo;
			}
			else if (null != note)
				return note.Date;

            // Make sure that the date returned is visible.
            // 
            for (DateTime dt = stDate; dt <= endDate; dt = dt.AddDays(1))
            {
                // The first day whose weekday is visible is returned; a note returns its date
                // earlier without this check.
                if (calInfo.DaysOfWeek[dt.DayOfWeek].Visible)
                    return dt;
            }

            // If the activity or holiday does not happen on any visible day,
            // return its start date. This way in the filter operand dialog, not
            // a single activity or holiday is visible.
            // 
            return stDate;
		}

		#endregion // GetFirstVisibleDateOfActivity

		#region IsLogicalDayDifferent

		private bool IsLogicalDayDifferent
		{
			get
			{
				// False when calendarInfo is null; true when the offset is non-zero or the
				// duration differs from the default.
				return null != this.calendarInfo && !(TimeSpan.Zero == this.calendarInfo.LogicalDayOffset &&
					UltraCalendarInfo.defaultLogicalDayDuration == this.calendarInfo.LogicalDayDuration);
			}
		}

		#endregion // IsLogicalDayDifferent

		#region DayUIElements

		internal DayUIElement[] DayUIElements
		{
			get
			{
				return this.dayUIElements;
			}
			set
			{
				this.dayUIElements = value;
			}
		}

		#endregion // DayUIElements

		#region IsSameAs

		/// <summary>
		/// Elements are matched by position and Date only, so the same dates in a different order
		/// do not match.
		/// </summary>
		internal bool IsSameAs(DayUIElement[] dayElements)
		{
			if (null == dayUIElements || null == dayElements)
				return false;

			if (dayUIElements.Length != dayElements.Length)
				return false;

			for (int i = 0; i < dayUIElements.Length; i++)
			{
				DayUIElement currentElement = dayUIElements[i];
				DayUIElement compareElement = dayElements[i];

				if (currentElement.Date != compareElement.Date)
					return false;
			}

			return true;
		}

		/// <summary>
		/// The order is appointments, notes, holidays, matching the indexes CanReuse compares
		/// through IsSameAs.
		/// </summary>
		internal void SetActivityVersionNumbers(int appointmentsVersion, int notesVersion, int holidaysVersion)
		{
			this.activityCollectionVersionNumbers[0] = appointmentsVersion;
			this.activityCollectionVersionNumbers[1] = notesVersion;
			this.activityCollectionVersionNumbers[2] = holidaysVersion;
		}

		internal bool IsSameAs(int appointmentsVersion, int notesVersion, int holidaysVersion)
		{
			return this.activityCollectionVersionNumbers[0] == appointmentsVersion
					&& this.activityCollectionVersionNumbers[1] == notesVersion
					&& this.activityCollectionVersionNumbers[2] == holidaysVersion;
		}

		internal void SetLogicalDayInfo(TimeSpan logicalDayDuration, TimeSpan logicalDayOffset)
		{
			this.logicalDayInfo[0] = logicalDayDuration;
			this.logicalDayInfo[1] = logicalDayOffset;
		}

		internal bool IsSameAs(TimeSpan logicalDayDuration, TimeSpan logicalDayOffset)
		{
			return this.logicalDayInfo[0] == logicalDayDuration
					&& this.logicalDayInfo[1] == logicalDayOffset;
		}

		/// <summary>
		/// The checks run in order: owner, collection versions, day element dates, logical day
		/// settings, then visibility versions. Only the last two store the current version before
		/// returning false, so a later call with those versions unchanged passes those checks.
		/// </summary>
		internal bool CanReuse(UltraCalendarInfo calendarInfo, DayUIElement[] dayElements, Owner owner)
		{
			if (null == calendarInfo || null == dayElements)
				return false;

			// A reference comparison; two null owners match.
			if ( this.owner != owner )
				return false;

			if (!this.IsSameAs(calendarInfo.Appointments.Version,
							calendarInfo.Notes.Version,
							calendarInfo.Holidays.Version))
				return false;

			if (!this.IsSameAs(dayElements))
				return false;

			if (!this.IsSameAs(calendarInfo.LogicalDayDuration, calendarInfo.LogicalDayOffset))
				return false;

			if (this.visibleActivityVersion != calendarInfo.VisibleActivityVersion)
			{
				this.visibleActivityVersion = calendarInfo.VisibleActivityVersion;
				return false;
			}

			if (this.visibleOwnersVersion != calendarInfo.Owners.VersionOwnerVisibility)
			{
				this.visibleOwnersVersion = calendarInfo.Owners.VersionOwnerVisibility;
				return false;
			}

			return true;
		}

		#endregion // IsSameAs

		#region Owner

		internal Owner Owner
		{
			get { return this.owner; }
			// The constructor does not set owner, so it stays null until this setter is used.
			set { this.owner = value; }
		}

		#endregion Owner
	}
}
