// Stand-in for the missing rest of the control library: the rest of the calendar look component (its appearances, per-date looks and settings persistence).
using System;
using System.Configuration;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The rest of the calendar look: appearances, per-date looks and settings persistence.</summary>
	public partial class UltraCalendarLook
	{
		#region Per-date looks

		private System.Collections.Hashtable yearLookHash;
		private DayOfWeekLooks daysOfWeekLook;
		private DayLooks daysOfMonthLook;
		private DayLooks daysOfYearLook;
		private MonthLooks monthsOfYearLook;
		private CalendarLookObjects<WeekLook> weeksOfYearLook;
		private System.ComponentModel.IContainer container;
		private UltraLicense license;
		private ViewStyle viewStyle;
		private Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook;

		/// <summary>The looks of the years, by year.</summary>
		internal System.Collections.Hashtable YearLookHash { get { return this.yearLookHash ?? (this.yearLookHash = new System.Collections.Hashtable()); } }

		/// <summary>Whether a look was made for the year.</summary>
		internal bool YearExists(int year) { return this.yearLookHash != null && this.yearLookHash.ContainsKey(year.ToString()); }

		/// <summary>The looks of the months of every year.</summary>
		public MonthLooks MonthsOfYearLook { get { return this.monthsOfYearLook ?? (this.monthsOfYearLook = new MonthLooks()); } }

		/// <summary>The looks of the weeks of every year.</summary>
		public CalendarLookObjects<WeekLook> WeeksOfYearLook { get { return this.weeksOfYearLook ?? (this.weeksOfYearLook = new CalendarLookObjects<WeekLook>()); } }

		/// <summary>The looks of the days of the week.</summary>
		public DayOfWeekLooks DaysOfWeekLook { get { return this.daysOfWeekLook ?? (this.daysOfWeekLook = new DayOfWeekLooks()); } }

		/// <summary>The looks of the days of every month.</summary>
		public DayLooks DaysOfMonthLook { get { return this.daysOfMonthLook ?? (this.daysOfMonthLook = new DayLooks()); } }

		/// <summary>The looks of the days of every year.</summary>
		public DayLooks DaysOfYearLook { get { return this.daysOfYearLook ?? (this.daysOfYearLook = new DayLooks()); } }

		internal static int DayOfYearIndexFromMonthAndDay(int month, int day) { return month * 32 + day; }

		internal void ResetYears() { this.yearLookHash = null; }
		internal void ResetDaysOfWeekLook() { this.daysOfWeekLook = null; }
		internal void ResetDaysOfMonthLook() { this.daysOfMonthLook = null; }
		internal void ResetDaysOfYearLook() { this.daysOfYearLook = null; }
		internal void ResetMonthsOfYearLook() { this.monthsOfYearLook = null; }
		internal void ResetWeeksOfYearLook() { this.weeksOfYearLook = null; }

		#endregion

		#region View style, scroll bar look, tag

		/// <summary>The overall drawing style.</summary>
		public ViewStyle ViewStyle
		{
			get { return this.viewStyle; }
			set
			{
				if (this.viewStyle == value)
					return;
				this.viewStyle = value;
				this.FireCalendarLookChangedHelper(null, PropertyIds.ViewStyle);
			}
		}

		/// <summary>The view style in force (the look's own; no application style overrides it).</summary>
		internal ViewStyle GetResolvedViewStyle(UltraScheduleControlRoleBase role)
		{
			return this.viewStyle == ViewStyle.Default ? ViewStyle.Office2007 : this.viewStyle;
		}

		/// <summary>The look of the scroll bars.</summary>
		public Infragistics.Win.UltraWinScrollBar.ScrollBarLook ScrollBarLook
		{
			get { return this.scrollBarLook ?? (this.scrollBarLook = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook()); }
		}

		internal void ResetScrollBarLook() { this.scrollBarLook = null; }

		/// <summary>Any object the program keeps with the look.</summary>
		public object Tag { get; set; }

		private Outlook2007ColorSchemeCollection outlook2007ColorSchemes;

		/// <summary>The Office 2007 colour schemes (the default one and one per owner colour).</summary>
		public Outlook2007ColorSchemeCollection Outlook2007ColorSchemes
		{
			get { return this.outlook2007ColorSchemes ?? ( this.outlook2007ColorSchemes = new Outlook2007ColorSchemeCollection() ); }
		}

		internal void ResetTag() { this.Tag = null; }

		internal void ResetAppearances() { }

		#endregion

		#region Changed event

		/// <summary>Raised when a property of the look changes.</summary>
		public event CalendarLookChangedEventHandler CalendarLookChanged;

		internal void FireCalendarLookChangedHelper(PropChangeInfo trigger, PropertyIds propId)
		{
			CalendarLookChangedEventHandler handler = this.CalendarLookChanged;
			if (handler != null)
				handler(this, new CalendarLookChangedEventArgs(new PropChangeInfo(this, propId, trigger)));
		}

		/// <summary>Passes a change of a sub-object (appearance, per-date look) on as a look change.</summary>
		internal Infragistics.Shared.SubObjectPropChangeEventHandler SubObjectPropChangeHandler
		{
			get { return this.OnSubObjectPropChanged; }
		}

		private void OnSubObjectPropChanged(PropChangeInfo propChange)
		{
			this.FireCalendarLookChangedHelper(propChange, PropertyIds.Appearance);
		}

		private void OnOffice2007ColorSchemeChanged(object sender, System.EventArgs e)
		{
			this.FireCalendarLookChangedHelper(null, PropertyIds.ViewStyle);
		}

		#endregion

		#region Appearances

		private Appearance MakeAppearance()
		{
			Appearance appearance = new Appearance();
			appearance.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			return appearance;
		}

		/// <summary>Fills what is still requested with the system colours of a calendar.</summary>
		internal void ResolveRemainingDefaults(ref AppearanceData appData, ref AppearancePropFlags requestedProps)
		{
			if ((requestedProps & AppearancePropFlags.BackColor) != 0)
				appData.BackColor = System.Drawing.SystemColors.Window;
			if ((requestedProps & AppearancePropFlags.ForeColor) != 0)
				appData.ForeColor = System.Drawing.SystemColors.WindowText;
			if ((requestedProps & AppearancePropFlags.BorderColor) != 0)
				appData.BorderColor = System.Drawing.SystemColors.ControlDark;
			requestedProps &= ~(AppearancePropFlags.BackColor | AppearancePropFlags.ForeColor | AppearancePropFlags.BorderColor);
		}

		/// <summary>True where a calendar look is given (views use their look's settings then).</summary>
		public static implicit operator bool(UltraCalendarLook look)
		{
			return !ReferenceEquals(look, null);
		}

		/// <summary>Resolves a day cell's appearance: the selected / active day appearances, the day's own and its day look, then the defaults given, then the look's remaining day defaults.</summary>
		public void ResolveDayAppearance(UltraScheduleControlRoleBase componentRole, DateTime date, ref AppearanceData appData, ref AppearancePropFlags requestedProps,
			bool selected, bool active, bool hotTracking, bool alternateMonth, UltraCalendarInfo calendarInfo, ref AppearanceData defaultAppData, Owner owner)
		{
			this.ResolveDayAppearanceCore(date, ref appData, ref requestedProps, selected, active, calendarInfo);
			if (requestedProps == 0)
				return;
			AppearanceData.Merge(ref appData, ref defaultAppData, ref requestedProps);
			this.ResolveRemainingDayAppearance(ref appData, ref requestedProps, selected, alternateMonth);
		}

		/// <summary>Resolves a day cell's appearance completely (without given defaults; the week view's form).</summary>
		public void ResolveDayAppearance(UltraScheduleControlRoleBase componentRole, DateTime date, ref AppearanceData appData, ref AppearancePropFlags requestedProps,
			bool selected, bool active, bool hotTracking, bool alternateMonth, UltraCalendarInfo calendarInfo, bool printing, Owner owner)
		{
			this.ResolveDayAppearance(componentRole, date, ref appData, ref requestedProps, selected, active, hotTracking, alternateMonth, calendarInfo);
		}

		/// <summary>Resolves a day cell's appearance completely (without given defaults).</summary>
		public void ResolveDayAppearance(UltraScheduleControlRoleBase componentRole, DateTime date, ref AppearanceData appData, ref AppearancePropFlags requestedProps,
			bool selected, bool active, bool hotTracking, bool alternateMonth, UltraCalendarInfo calendarInfo, bool isPrinting)
		{
			this.ResolveDayAppearance(componentRole, date, ref appData, ref requestedProps, selected, active, hotTracking, alternateMonth, calendarInfo);
		}

		/// <summary>Resolves the appearance of a day.</summary>
		public void ResolveDayAppearance(UltraScheduleControlRoleBase componentRole, DateTime date, ref AppearanceData appData, ref AppearancePropFlags requestedProps,
			bool selected, bool active, bool hotTracking, bool alternateMonth, UltraCalendarInfo calendarInfo)
		{
			this.ResolveDayAppearanceCore(date, ref appData, ref requestedProps, selected, active, calendarInfo);
			this.ResolveRemainingDayAppearance(ref appData, ref requestedProps, selected, alternateMonth);
		}

		private void ResolveDayAppearanceCore(DateTime date, ref AppearanceData appData, ref AppearancePropFlags requestedProps, bool selected, bool active, UltraCalendarInfo calendarInfo)
		{
			if (selected && this.HasSelectedDayAppearance)
				this.SelectedDayAppearance.MergeData(ref appData, ref requestedProps);
			if (active && this.HasActiveDayAppearance)
				this.ActiveDayAppearance.MergeData(ref appData, ref requestedProps);
			Day day = calendarInfo != null ? calendarInfo.GetDay(date, false) : null;
			if (day != null && day.HasAppearance)
				day.Appearance.MergeData(ref appData, ref requestedProps);
			DayLook dayLook = this.GetDayLook(date, false);
			if (dayLook != null && dayLook.HasAppearance)
				dayLook.Appearance.MergeData(ref appData, ref requestedProps);
		}

		/// <summary>Fills what is still requested for a day.</summary>
		internal void ResolveRemainingDayAppearance(ref AppearanceData appData, ref AppearancePropFlags requestedProps, bool selected, bool alternateMonth)
		{
			if (selected && this.HasSelectedDayAppearance)
				this.SelectedDayAppearance.MergeData(ref appData, ref requestedProps);
			if (alternateMonth && this.HasAlternateMonthDayAppearance)
				this.AlternateMonthDayAppearance.MergeData(ref appData, ref requestedProps);
			if (this.HasDayAppearance)
				this.DayAppearance.MergeData(ref appData, ref requestedProps);
			this.ResolveRemainingDefaults(ref appData, ref requestedProps);
		}

		/// <summary>Keeps a property out of the request while lower-priority appearances merge.</summary>
		private static void StripPropFlag(ref AppearancePropFlags requestedProps, AppearancePropFlags flag)
		{
			requestedProps &= ~flag;
		}

		/// <summary>Puts a property back into the request, unless it was already set.</summary>
		private static void RestorePropFlag(ref AppearanceData appData, ref AppearancePropFlags requestedProps, AppearancePropFlags flag)
		{
			if (!appData.HasPropertyBeenSet(flag))
				requestedProps |= flag;
		}

		#endregion

		#region Load and save

		internal void DeSerializationHelper(Infragistics.Win.UltraWinSchedule.Serialization.CalendarLookStreamerAllProps streamer, CalendarLookCategories categories)
		{
			this.ViewStyle = streamer.ViewStyle;
		}

		#endregion

		#region Appearance properties

		private Appearance activeDayAppearance;

		/// <summary>The active day appearance.</summary>
		public Appearance ActiveDayAppearance { get { return this.activeDayAppearance ?? (this.activeDayAppearance = this.MakeAppearance()); } }

		/// <summary>Whether the active day appearance was created.</summary>
		public bool HasActiveDayAppearance { get { return this.activeDayAppearance != null; } }

		/// <summary>Resets the active day appearance.</summary>
		public void ResetActiveDayAppearance() { if (this.activeDayAppearance != null) this.activeDayAppearance.Reset(); }

		private Appearance allDayEventAppearance;

		/// <summary>The all day event appearance.</summary>
		public Appearance AllDayEventAppearance { get { return this.allDayEventAppearance ?? (this.allDayEventAppearance = this.MakeAppearance()); } }

		/// <summary>Whether the all day event appearance was created.</summary>
		public bool HasAllDayEventAppearance { get { return this.allDayEventAppearance != null; } }

		/// <summary>Resets the all day event appearance.</summary>
		public void ResetAllDayEventAppearance() { if (this.allDayEventAppearance != null) this.allDayEventAppearance.Reset(); }

		private Appearance alternateMonthAppearance;

		/// <summary>The alternate month appearance.</summary>
		public Appearance AlternateMonthAppearance { get { return this.alternateMonthAppearance ?? (this.alternateMonthAppearance = this.MakeAppearance()); } }

		/// <summary>Whether the alternate month appearance was created.</summary>
		public bool HasAlternateMonthAppearance { get { return this.alternateMonthAppearance != null; } }

		/// <summary>Resets the alternate month appearance.</summary>
		public void ResetAlternateMonthAppearance() { if (this.alternateMonthAppearance != null) this.alternateMonthAppearance.Reset(); }

		private Appearance alternateMonthDayAppearance;

		/// <summary>The alternate month day appearance.</summary>
		public Appearance AlternateMonthDayAppearance { get { return this.alternateMonthDayAppearance ?? (this.alternateMonthDayAppearance = this.MakeAppearance()); } }

		/// <summary>Whether the alternate month day appearance was created.</summary>
		public bool HasAlternateMonthDayAppearance { get { return this.alternateMonthDayAppearance != null; } }

		/// <summary>Resets the alternate month day appearance.</summary>
		public void ResetAlternateMonthDayAppearance() { if (this.alternateMonthDayAppearance != null) this.alternateMonthDayAppearance.Reset(); }

		private Appearance alternateMonthDayHeaderAppearance;

		/// <summary>The alternate month day header appearance.</summary>
		public Appearance AlternateMonthDayHeaderAppearance { get { return this.alternateMonthDayHeaderAppearance ?? (this.alternateMonthDayHeaderAppearance = this.MakeAppearance()); } }

		/// <summary>Whether the alternate month day header appearance was created.</summary>
		public bool HasAlternateMonthDayHeaderAppearance { get { return this.alternateMonthDayHeaderAppearance != null; } }

		/// <summary>Resets the alternate month day header appearance.</summary>
		public void ResetAlternateMonthDayHeaderAppearance() { if (this.alternateMonthDayHeaderAppearance != null) this.alternateMonthDayHeaderAppearance.Reset(); }

		private Appearance alternateMonthHeaderAppearance;

		/// <summary>The alternate month header appearance.</summary>
		public Appearance AlternateMonthHeaderAppearance { get { return this.alternateMonthHeaderAppearance ?? (this.alternateMonthHeaderAppearance = this.MakeAppearance()); } }

		/// <summary>Whether the alternate month header appearance was created.</summary>
		public bool HasAlternateMonthHeaderAppearance { get { return this.alternateMonthHeaderAppearance != null; } }

		/// <summary>Resets the alternate month header appearance.</summary>
		public void ResetAlternateMonthHeaderAppearance() { if (this.alternateMonthHeaderAppearance != null) this.alternateMonthHeaderAppearance.Reset(); }

		private Appearance appointmentAppearance;

		/// <summary>The appointment appearance.</summary>
		public Appearance AppointmentAppearance { get { return this.appointmentAppearance ?? (this.appointmentAppearance = this.MakeAppearance()); } }

		/// <summary>Whether the appointment appearance was created.</summary>
		public bool HasAppointmentAppearance { get { return this.appointmentAppearance != null; } }

		/// <summary>Resets the appointment appearance.</summary>
		public void ResetAppointmentAppearance() { if (this.appointmentAppearance != null) this.appointmentAppearance.Reset(); }

		private Appearance dayAppearance;

		/// <summary>The day appearance.</summary>
		public Appearance DayAppearance { get { return this.dayAppearance ?? (this.dayAppearance = this.MakeAppearance()); } }

		/// <summary>Whether the day appearance was created.</summary>
		public bool HasDayAppearance { get { return this.dayAppearance != null; } }

		/// <summary>Resets the day appearance.</summary>
		public void ResetDayAppearance() { if (this.dayAppearance != null) this.dayAppearance.Reset(); }

		private Appearance dayHeaderAppearance;

		/// <summary>The day header appearance.</summary>
		public Appearance DayHeaderAppearance { get { return this.dayHeaderAppearance ?? (this.dayHeaderAppearance = this.MakeAppearance()); } }

		/// <summary>Whether the day header appearance was created.</summary>
		public bool HasDayHeaderAppearance { get { return this.dayHeaderAppearance != null; } }

		/// <summary>Resets the day header appearance.</summary>
		public void ResetDayHeaderAppearance() { if (this.dayHeaderAppearance != null) this.dayHeaderAppearance.Reset(); }

		private Appearance dayHeaderHotTrackingAppearance;

		/// <summary>The day header hot tracking appearance.</summary>
		public Appearance DayHeaderHotTrackingAppearance { get { return this.dayHeaderHotTrackingAppearance ?? (this.dayHeaderHotTrackingAppearance = this.MakeAppearance()); } }

		/// <summary>Whether the day header hot tracking appearance was created.</summary>
		public bool HasDayHeaderHotTrackingAppearance { get { return this.dayHeaderHotTrackingAppearance != null; } }

		/// <summary>Resets the day header hot tracking appearance.</summary>
		public void ResetDayHeaderHotTrackingAppearance() { if (this.dayHeaderHotTrackingAppearance != null) this.dayHeaderHotTrackingAppearance.Reset(); }

		private Appearance dayOfWeekHeaderAppearance;

		/// <summary>The day of week header appearance.</summary>
		public Appearance DayOfWeekHeaderAppearance { get { return this.dayOfWeekHeaderAppearance ?? (this.dayOfWeekHeaderAppearance = this.MakeAppearance()); } }

		/// <summary>Whether the day of week header appearance was created.</summary>
		public bool HasDayOfWeekHeaderAppearance { get { return this.dayOfWeekHeaderAppearance != null; } }

		/// <summary>Resets the day of week header appearance.</summary>
		public void ResetDayOfWeekHeaderAppearance() { if (this.dayOfWeekHeaderAppearance != null) this.dayOfWeekHeaderAppearance.Reset(); }

		private Appearance dayWithActivityAppearance;

		/// <summary>The day with activity appearance.</summary>
		public Appearance DayWithActivityAppearance { get { return this.dayWithActivityAppearance ?? (this.dayWithActivityAppearance = this.MakeAppearance()); } }

		/// <summary>Whether the day with activity appearance was created.</summary>
		public bool HasDayWithActivityAppearance { get { return this.dayWithActivityAppearance != null; } }

		/// <summary>Resets the day with activity appearance.</summary>
		public void ResetDayWithActivityAppearance() { if (this.dayWithActivityAppearance != null) this.dayWithActivityAppearance.Reset(); }

		private Appearance holidayAppearance;

		/// <summary>The holiday appearance.</summary>
		public Appearance HolidayAppearance { get { return this.holidayAppearance ?? (this.holidayAppearance = this.MakeAppearance()); } }

		/// <summary>Whether the holiday appearance was created.</summary>
		public bool HasHolidayAppearance { get { return this.holidayAppearance != null; } }

		/// <summary>Resets the holiday appearance.</summary>
		public void ResetHolidayAppearance() { if (this.holidayAppearance != null) this.holidayAppearance.Reset(); }

		private Appearance monthAppearance;

		/// <summary>The month appearance.</summary>
		public Appearance MonthAppearance { get { return this.monthAppearance ?? (this.monthAppearance = this.MakeAppearance()); } }

		/// <summary>Whether the month appearance was created.</summary>
		public bool HasMonthAppearance { get { return this.monthAppearance != null; } }

		/// <summary>Resets the month appearance.</summary>
		public void ResetMonthAppearance() { if (this.monthAppearance != null) this.monthAppearance.Reset(); }

		private Appearance monthDayAppearance;

		/// <summary>The month day appearance.</summary>
		public Appearance MonthDayAppearance { get { return this.monthDayAppearance ?? (this.monthDayAppearance = this.MakeAppearance()); } }

		/// <summary>Whether the month day appearance was created.</summary>
		public bool HasMonthDayAppearance { get { return this.monthDayAppearance != null; } }

		/// <summary>Resets the month day appearance.</summary>
		public void ResetMonthDayAppearance() { if (this.monthDayAppearance != null) this.monthDayAppearance.Reset(); }

		private Appearance monthHeaderAppearance;

		/// <summary>The month header appearance.</summary>
		public Appearance MonthHeaderAppearance { get { return this.monthHeaderAppearance ?? (this.monthHeaderAppearance = this.MakeAppearance()); } }

		/// <summary>Whether the month header appearance was created.</summary>
		public bool HasMonthHeaderAppearance { get { return this.monthHeaderAppearance != null; } }

		/// <summary>Resets the month header appearance.</summary>
		public void ResetMonthHeaderAppearance() { if (this.monthHeaderAppearance != null) this.monthHeaderAppearance.Reset(); }

		private Appearance noteAppearance;

		/// <summary>The note appearance.</summary>
		public Appearance NoteAppearance { get { return this.noteAppearance ?? (this.noteAppearance = this.MakeAppearance()); } }

		/// <summary>Whether the note appearance was created.</summary>
		public bool HasNoteAppearance { get { return this.noteAppearance != null; } }

		/// <summary>Resets the note appearance.</summary>
		public void ResetNoteAppearance() { if (this.noteAppearance != null) this.noteAppearance.Reset(); }

		private Appearance ownerHeaderAppearance;

		/// <summary>The owner header appearance.</summary>
		public Appearance OwnerHeaderAppearance { get { return this.ownerHeaderAppearance ?? (this.ownerHeaderAppearance = this.MakeAppearance()); } }

		/// <summary>Whether the owner header appearance was created.</summary>
		public bool HasOwnerHeaderAppearance { get { return this.ownerHeaderAppearance != null; } }

		/// <summary>Resets the owner header appearance.</summary>
		public void ResetOwnerHeaderAppearance() { if (this.ownerHeaderAppearance != null) this.ownerHeaderAppearance.Reset(); }

		private Appearance selectedAppointmentAppearance;

		/// <summary>The selected appointment appearance.</summary>
		public Appearance SelectedAppointmentAppearance { get { return this.selectedAppointmentAppearance ?? (this.selectedAppointmentAppearance = this.MakeAppearance()); } }

		/// <summary>Whether the selected appointment appearance was created.</summary>
		public bool HasSelectedAppointmentAppearance { get { return this.selectedAppointmentAppearance != null; } }

		/// <summary>Resets the selected appointment appearance.</summary>
		public void ResetSelectedAppointmentAppearance() { if (this.selectedAppointmentAppearance != null) this.selectedAppointmentAppearance.Reset(); }

		private Appearance selectedDayAppearance;

		/// <summary>The selected day appearance.</summary>
		public Appearance SelectedDayAppearance { get { return this.selectedDayAppearance ?? (this.selectedDayAppearance = this.MakeAppearance()); } }

		/// <summary>Whether the selected day appearance was created.</summary>
		public bool HasSelectedDayAppearance { get { return this.selectedDayAppearance != null; } }

		/// <summary>Resets the selected day appearance.</summary>
		public void ResetSelectedDayAppearance() { if (this.selectedDayAppearance != null) this.selectedDayAppearance.Reset(); }

		private Appearance selectedHolidayAppearance;

		/// <summary>The selected holiday appearance.</summary>
		public Appearance SelectedHolidayAppearance { get { return this.selectedHolidayAppearance ?? (this.selectedHolidayAppearance = this.MakeAppearance()); } }

		/// <summary>Whether the selected holiday appearance was created.</summary>
		public bool HasSelectedHolidayAppearance { get { return this.selectedHolidayAppearance != null; } }

		/// <summary>Resets the selected holiday appearance.</summary>
		public void ResetSelectedHolidayAppearance() { if (this.selectedHolidayAppearance != null) this.selectedHolidayAppearance.Reset(); }

		private Appearance selectedNoteAppearance;

		/// <summary>The selected note appearance.</summary>
		public Appearance SelectedNoteAppearance { get { return this.selectedNoteAppearance ?? (this.selectedNoteAppearance = this.MakeAppearance()); } }

		/// <summary>Whether the selected note appearance was created.</summary>
		public bool HasSelectedNoteAppearance { get { return this.selectedNoteAppearance != null; } }

		/// <summary>Resets the selected note appearance.</summary>
		public void ResetSelectedNoteAppearance() { if (this.selectedNoteAppearance != null) this.selectedNoteAppearance.Reset(); }

		private Appearance todayAppearance;

		/// <summary>The today appearance.</summary>
		public Appearance TodayAppearance { get { return this.todayAppearance ?? (this.todayAppearance = this.MakeAppearance()); } }

		/// <summary>Whether the today appearance was created.</summary>
		public bool HasTodayAppearance { get { return this.todayAppearance != null; } }

		/// <summary>Resets the today appearance.</summary>
		public void ResetTodayAppearance() { if (this.todayAppearance != null) this.todayAppearance.Reset(); }

		private Appearance todayHeaderAppearance;

		/// <summary>The today header appearance.</summary>
		public Appearance TodayHeaderAppearance { get { return this.todayHeaderAppearance ?? (this.todayHeaderAppearance = this.MakeAppearance()); } }

		/// <summary>Whether the today header appearance was created.</summary>
		public bool HasTodayHeaderAppearance { get { return this.todayHeaderAppearance != null; } }

		/// <summary>Resets the today header appearance.</summary>
		public void ResetTodayHeaderAppearance() { if (this.todayHeaderAppearance != null) this.todayHeaderAppearance.Reset(); }

		private Appearance trailingDayAppearance;

		/// <summary>The trailing day appearance.</summary>
		public Appearance TrailingDayAppearance { get { return this.trailingDayAppearance ?? (this.trailingDayAppearance = this.MakeAppearance()); } }

		/// <summary>Whether the trailing day appearance was created.</summary>
		public bool HasTrailingDayAppearance { get { return this.trailingDayAppearance != null; } }

		/// <summary>Resets the trailing day appearance.</summary>
		public void ResetTrailingDayAppearance() { if (this.trailingDayAppearance != null) this.trailingDayAppearance.Reset(); }

		private Appearance weekAppearance;

		/// <summary>The week appearance.</summary>
		public Appearance WeekAppearance { get { return this.weekAppearance ?? (this.weekAppearance = this.MakeAppearance()); } }

		/// <summary>Whether the week appearance was created.</summary>
		public bool HasWeekAppearance { get { return this.weekAppearance != null; } }

		/// <summary>Resets the week appearance.</summary>
		public void ResetWeekAppearance() { if (this.weekAppearance != null) this.weekAppearance.Reset(); }

		private Appearance weekHeaderAppearance;

		/// <summary>The week header appearance.</summary>
		public Appearance WeekHeaderAppearance { get { return this.weekHeaderAppearance ?? (this.weekHeaderAppearance = this.MakeAppearance()); } }

		/// <summary>Whether the week header appearance was created.</summary>
		public bool HasWeekHeaderAppearance { get { return this.weekHeaderAppearance != null; } }

		/// <summary>Resets the week header appearance.</summary>
		public void ResetWeekHeaderAppearance() { if (this.weekHeaderAppearance != null) this.weekHeaderAppearance.Reset(); }

		private Appearance weekHeaderHotTrackingAppearance;

		/// <summary>The week header hot tracking appearance.</summary>
		public Appearance WeekHeaderHotTrackingAppearance { get { return this.weekHeaderHotTrackingAppearance ?? (this.weekHeaderHotTrackingAppearance = this.MakeAppearance()); } }

		/// <summary>Whether the week header hot tracking appearance was created.</summary>
		public bool HasWeekHeaderHotTrackingAppearance { get { return this.weekHeaderHotTrackingAppearance != null; } }

		/// <summary>Resets the week header hot tracking appearance.</summary>
		public void ResetWeekHeaderHotTrackingAppearance() { if (this.weekHeaderHotTrackingAppearance != null) this.weekHeaderHotTrackingAppearance.Reset(); }

		#endregion

		#region IPersistComponentSettings

		/// <summary>Whether the settings are saved.</summary>
		public bool SaveSettings { get; set; }

		/// <summary>The key the settings are saved under.</summary>
		public string SettingsKey { get; set; }

		/// <summary>Loads the saved settings (none are kept outside the program).</summary>
		public void LoadComponentSettings() { }

		/// <summary>Resets the saved settings (none are kept outside the program).</summary>
		public void ResetComponentSettings() { }

		/// <summary>Saves the settings (none are kept outside the program).</summary>
		public void SaveComponentSettings() { }

		#endregion
	}
}
