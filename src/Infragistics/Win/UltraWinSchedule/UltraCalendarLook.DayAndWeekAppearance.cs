using System;
using System.Text;
using System.ComponentModel;

using System.Drawing;
using Infragistics.Win;
using Infragistics.Shared;

using Infragistics.Win.AppStyling;

namespace Infragistics.Win.UltraWinSchedule
{
    #region UltraCalendarLook

    /// <summary>
    /// Defines the look of an ultra calendar control.
    /// </summary>
    public partial class UltraCalendarLook : System.ComponentModel.Component, IUltraLicensedComponent, System.Configuration.IPersistComponentSettings
    {
        // Appearance property that is stripped while the day appearances are merged into a day header
        // and restored before the header specific appearances are merged.
        private const AppearancePropFlags HeaderPreservedPropFlag = (AppearancePropFlags)4096;

        #region internalResolveDayHeaderAppearance
        /// <summary>
        /// Merges day header appearance in priority order: state appearances (hot-tracked, active,
        /// selected, has activity, today), then per-date overrides from most to least specific,
        /// then alternate month, the plain day header and finally the general day appearances. Each
        /// MergeData only fills properties still requested, so earlier sources win, and the method
        /// returns as soon as no flags remain.
        /// </summary>
        private void internalResolveDayHeaderAppearance( UltraScheduleControlRoleBase componentRole,
            DateTime date, 
            ref AppearanceData appearance, 
            ref AppearancePropFlags requestedPropFlags, 
            bool selected, 
            bool active, 
            bool alternateMonth,
            bool hotTracking,
            UltraCalendarInfo calendarInfo
            )
        {
            // calendarInfo is needed below for the activity check and the week number, so it is
            // rejected up front even when no later step would use it.
            if ( calendarInfo == null )
            {
                throw new ArgumentNullException(SR.GetString("LE_ArgumentNullException_53"));
            }

            int dateYear = date.Year;
            int dateMonth = date.Month;
            int dateDay = date.Day;

            // Time of day is dropped so any moment on the current date counts as today, which also
            // picks the current day header role.
            bool isToday = UltraCalendarInfo.RemoveTime( date ) == DateTime.Today;

            // Support for Appearance from style library.
            // 
            bool useStyleBefore = false;
            bool useStyleAfter = false;
            bool useControlInfo = true;
            UIRole dayHeaderRole = null;
            RoleState roleState = RoleState.Normal;
            // Without a component role the style library is skipped and only control settings
            // apply, because useStyleBefore and useStyleAfter stay false.
            if ( null != componentRole )
            {
                ResolutionOrderInfo resOrder = componentRole.GetResolutionOrderInfo( );						
                useStyleBefore = resOrder.UseStyleBefore;
                useControlInfo = resOrder.UseControlInfo;
                useStyleAfter = resOrder.UseStyleAfter;

                dayHeaderRole = isToday
                    ? componentRole.GetRole( ScheduleControlBaseApplicationStylingRole.ScheduleCurrentDayHeader )
                    : componentRole.GetRole( ScheduleControlBaseApplicationStylingRole.ScheduleDayHeader );
            }

            // The preserved flag is stripped before each day-level merge and restored right after
            // it, so header-only sources can still supply it while day appearances cannot. Without
            // the strip, a day appearance would claim the property before the header overrides
            // below get a chance.
            bool altered = ( 0 != ( HeaderPreservedPropFlag & requestedPropFlags ) );

            // first, check if the ui element is hot tracking
            if (hotTracking)
            {
                roleState = RoleState.HotTracked;

                if ( useStyleBefore )
                    ApplicationStylingUtilities.ResolveAppearance(dayHeaderRole, roleState, ref appearance, ref requestedPropFlags);

                if ( useControlInfo && this.HasDayHeaderHotTrackingAppearance )
                {
                    if ( altered )
                        StripPropFlag( ref requestedPropFlags, HeaderPreservedPropFlag );

                    this.DayHeaderHotTrackingAppearance.MergeData( ref appearance, ref requestedPropFlags );

                    if ( altered )
                        RestorePropFlag( ref appearance, ref requestedPropFlags, HeaderPreservedPropFlag );
                }

                if ( useStyleAfter )
                    ApplicationStylingUtilities.ResolveAppearance(dayHeaderRole, roleState, ref appearance, ref requestedPropFlags);

                // Every state block bails out once all requested properties are filled, which also
                // skips the later and more costly per-date lookups.
                if ( 0 == requestedPropFlags )
                    return;
            }

            // second, check if this is the "active" day - excluding the case where we are not highlighting the active day
            //       because the selected day is the same as the active day
            //
            if ( active && !selected )
            {
                roleState = RoleState.Active;

                if ( useStyleBefore )
                    ApplicationStylingUtilities.ResolveAppearance(dayHeaderRole, roleState, ref appearance, ref requestedPropFlags);

                if ( useControlInfo && this.HasActiveDayAppearance )
                {
                    if ( altered )
                        StripPropFlag( ref requestedPropFlags, HeaderPreservedPropFlag );

                    this.ActiveDayAppearance.MergeData( ref appearance, ref requestedPropFlags );

                    if ( altered )
                        RestorePropFlag( ref appearance, ref requestedPropFlags, HeaderPreservedPropFlag );
                }

                if ( useStyleAfter )
                    ApplicationStylingUtilities.ResolveAppearance(dayHeaderRole, roleState, ref appearance, ref requestedPropFlags);

                if ( 0 == requestedPropFlags )
                    return;
            }


            // Check if it is selected, and if so merge in the selected data
            // 
            if ( selected )
            {
                roleState = RoleState.Selected;

                if ( useStyleBefore )
                    ApplicationStylingUtilities.ResolveAppearance(dayHeaderRole, roleState, ref appearance, ref requestedPropFlags);

                if ( useControlInfo && this.HasSelectedDayAppearance )
                {
                    if ( altered )
                        StripPropFlag( ref requestedPropFlags, HeaderPreservedPropFlag );

                    this.SelectedDayAppearance.MergeData( ref appearance, ref requestedPropFlags );

                    if ( altered )
                        RestorePropFlag( ref appearance, ref requestedPropFlags, HeaderPreservedPropFlag );

                    // Unlike the other state blocks, this early return sits inside the control
                    // branch, so a style-after pass is skipped when the control appearance already
                    // filled everything.
                    if ( 0 == requestedPropFlags )
                        return;
                }

                if ( useStyleAfter )
                    ApplicationStylingUtilities.ResolveAppearance(dayHeaderRole, roleState, ref appearance, ref requestedPropFlags);
            }



            // Check if it has any calendar activities, and if so merge appearance
            //
            if ( !selected )
            {
                roleState = RoleState.HasActivity;

                bool checkRoleStateAppearance = false;

                // The activity look is only checked if a style or control appearance exists for
                // that state, which avoids the range query on calendarInfo when nothing would be
                // merged.
                if ( useStyleBefore || useStyleAfter )
                    checkRoleStateAppearance = ApplicationStylingUtilities.HasAppearance(dayHeaderRole, roleState);

                if ( !checkRoleStateAppearance && useControlInfo )
                    checkRoleStateAppearance = this.HasDayWithActivityAppearance;

                if ( checkRoleStateAppearance && calendarInfo.DoesDateRangeHaveVisibleActivity( date ) )
                {
                    if ( useStyleBefore )
                        ApplicationStylingUtilities.ResolveAppearance(dayHeaderRole, roleState, ref appearance, ref requestedPropFlags);

                    if ( useControlInfo && this.HasDayWithActivityAppearance )
                    {
                        if ( altered )
                            StripPropFlag( ref requestedPropFlags, HeaderPreservedPropFlag );

                        this.DayWithActivityAppearance.MergeData( ref appearance, ref requestedPropFlags );

                        if ( altered )
                            RestorePropFlag( ref appearance, ref requestedPropFlags, HeaderPreservedPropFlag );
                    }

                    if ( useStyleAfter )
                        ApplicationStylingUtilities.ResolveAppearance(dayHeaderRole, roleState, ref appearance, ref requestedPropFlags);
                }

                if ( 0 == requestedPropFlags )
                    return;
            }


            // check if today.
            //
            if ( isToday )
            {
                // look for a today header look
                //
                if ( useControlInfo && this.HasTodayHeaderAppearance )					
                {
                    this.TodayHeaderAppearance.MergeData( ref appearance, ref requestedPropFlags );

                    if ( 0 == requestedPropFlags )
                        return;
                }

                // The plain today look is a day appearance, so it is skipped when selected and
                // merged with the preserved flag stripped.
                if ( !selected )
                {
                    // look for a today look						
                    //
                    if ( useControlInfo && this.HasTodayAppearance )
                    {
                        if ( altered )
                            StripPropFlag( ref requestedPropFlags, HeaderPreservedPropFlag );

                        this.TodayAppearance.MergeData( ref appearance, ref requestedPropFlags );

                        if ( altered )
                            RestorePropFlag( ref appearance, ref requestedPropFlags, HeaderPreservedPropFlag );

                        if ( 0 == requestedPropFlags )
                            return;
                    }
                }
            }

            // Per-date overrides only come from control settings; the style library has no
            // equivalent for them. Header appearances are merged with the preserved flag in place,
            // and plain day appearances with it stripped.
            if ( useControlInfo )				
            {
                // next specific separate day overrides
                //
                YearLook yearLook = null;
                MonthLook monthLook = null;
                DayLook dayLook = null;

                // exists in yearDictionary
                //
                if ( this.YearExists ( dateYear ) )
                {
                    yearLook = this.GetYearLook ( dateYear );

                    // exists in MonthOfYears
                    //
                    if ( yearLook.MonthsOfYear.Exists ( dateMonth ) )
                    {
                        monthLook = yearLook.MonthsOfYear[dateMonth];
                        // Passing false looks up an existing day look without creating one, so a
                        // missing entry leaves dayLook null.
                        dayLook = monthLook.DaysOfMonth.GetDayLook ( dateDay, false );
                    }
                }

                // exists in Month of Year
                //					
                if ( null != dayLook && dayLook.HasHeaderAppearance )
                {
                    dayLook.HeaderAppearance.MergeData ( ref appearance, ref requestedPropFlags );

                    if ( 0 == requestedPropFlags )
                        return;
                }

                // don't want separate appearance data when selected
                //
                if ( altered )
                    StripPropFlag( ref requestedPropFlags, HeaderPreservedPropFlag );

                if ( !selected && null != dayLook && dayLook.HasAppearance )
                {
                    dayLook.Appearance.MergeData ( ref appearance, ref requestedPropFlags );

                    if ( 0 == requestedPropFlags )
                        return;
                }

                // DateTime.DayOfWeek values are identical to DayOfWeekEnum. If it ever becomes
                // necessary to change DayOfWeekEnum then change the following line to a switch
                // statement or a dictionary lookup.
                //
                DayOfWeekEnum day = (DayOfWeekEnum)date.DayOfWeek;

                // Day of weeks
                //
                if ( !selected 
                        && null != this.daysOfWeekLook
                        && this.daysOfWeekLook.Exists ( (int) day )
                        && this.daysOfWeekLook[day].HasAppearance
                        )
                {
                    this.daysOfWeekLook[day].Appearance.MergeData ( ref appearance, ref requestedPropFlags );

                    if ( 0 == requestedPropFlags )
                        return;
                }


                // Week of Year
                //
                int weekOfYear = calendarInfo.GetWeekNumberForDate ( date );

                // exists in WeeksOfYear
                //
                WeekLook weekLook = null;

                if ( null != yearLook 
                        && yearLook.WeeksOfYear.Exists ( weekOfYear ) )
                {
                    weekLook = yearLook.WeeksOfYear[weekOfYear];
                }


                // exists in Week Of Year
                //
                if ( !selected && null != weekLook && weekLook.HasDayAppearance )
                {
                    weekLook.DayAppearance.MergeData ( ref appearance, ref requestedPropFlags );

                    if ( 0 == requestedPropFlags )
                        return;
                }

                // exists in global week of year look dictionary
                //
                if ( !selected 
                        && null != this.weeksOfYearLook
                        && this.weeksOfYearLook.Exists ( weekOfYear ) 
                        && this.weeksOfYearLook [ weekOfYear ].HasDayAppearance 
                        )
                {
                    this.WeeksOfYearLook[weekOfYear].DayAppearance.MergeData ( ref appearance, ref requestedPropFlags );

                    if ( 0 == requestedPropFlags )
                        return;
                }

                // set back the props we stripped
                //
                if ( altered ) 
                    RestorePropFlag( ref appearance, ref requestedPropFlags, HeaderPreservedPropFlag );
			
                // Day of Month - Header
                //	
                if ( null != this.daysOfMonthLook 
                        && this.daysOfMonthLook.Exists ( dateDay )
                        && this.daysOfMonthLook[dateDay].HasHeaderAppearance )
                {
                    this.daysOfMonthLook[dateDay].HeaderAppearance.MergeData ( ref appearance, ref requestedPropFlags );

                    if ( 0 == requestedPropFlags )
                        return;
                }

                // don't want separate appearance data when selected
                //			
                if ( altered ) 
                    StripPropFlag( ref requestedPropFlags, HeaderPreservedPropFlag );

                // Day of Month
                //	
                if ( !selected 
                        && null != this.daysOfMonthLook
                        && this.daysOfMonthLook.Exists ( dateDay)
                        && this.daysOfMonthLook[ dateDay ].HasAppearance )
                {
                    this.daysOfMonthLook[dateDay].Appearance.MergeData ( ref appearance, ref requestedPropFlags );

                    if ( 0 == requestedPropFlags )
                        return;
                }

                // MonthOfYear
                //
                if ( !selected && null != monthLook && monthLook.HasDayAppearance )
                {
                    monthLook.DayAppearance.MergeData ( ref appearance, ref requestedPropFlags );

                    if ( 0 == requestedPropFlags )
                        return;
                }

                // Month of Year
                //	
                if ( !selected 
                        && this.monthsOfYearLook != null 
                        && this.monthsOfYearLook.Exists ( dateMonth )
                        && this.monthsOfYearLook[(YearMonthEnum)dateMonth].HasDayAppearance )
                {				
                    this.monthsOfYearLook[(YearMonthEnum)dateMonth].DayAppearance.MergeData ( ref appearance, ref requestedPropFlags );

                    if ( 0 == requestedPropFlags )
                        return;
                }

                // set back the props we stripped
                //
                if ( altered ) 
                    RestorePropFlag( ref appearance, ref requestedPropFlags, HeaderPreservedPropFlag );

                // exists in DayOfYear
                //
                DayLook dayLook2 = null;

                if ( null != this.daysOfYearLook  )
                {
                    // Days of year are keyed by a combined month and day index, so the same date
                    // in every year maps to the same entry.
                    dayLook2 = this.daysOfYearLook.GetDayLook ( DayOfYearIndexFromMonthAndDay ( dateMonth, dateDay ), false );
                }

                // Day of year - Header
                // 
                if ( null != dayLook2 && dayLook2.HasHeaderAppearance )
                {
                    dayLook2.HeaderAppearance.MergeData ( ref appearance, ref requestedPropFlags );

                    if ( 0 == requestedPropFlags )
                        return;
                }

                // don't want separate appearance data when selected
                //			
                if ( altered ) 
                    StripPropFlag( ref requestedPropFlags, HeaderPreservedPropFlag );

                // Day of year
                //
                if ( !selected && null != dayLook2 && dayLook2.HasAppearance )
                {
                    dayLook2.Appearance.MergeData ( ref appearance, ref requestedPropFlags );

                    if ( 0 == requestedPropFlags )
                        return;
                }


                // Year
                //
                if ( !selected && null != yearLook && yearLook.HasDayAppearance )
                {					
                    yearLook.DayAppearance.MergeData ( ref appearance, ref requestedPropFlags );

                    if ( 0 == requestedPropFlags )
                        return;
                }

                // set back the props we stripped
                //
                if ( altered ) 
                    RestorePropFlag( ref appearance, ref requestedPropFlags, HeaderPreservedPropFlag );
            }

            // handle the DayHeaders
            //
            if ( alternateMonth )
            {
                roleState = RoleState.AlternateMonthDayHeader;

                if ( useStyleBefore )
                    ApplicationStylingUtilities.ResolveAppearance(dayHeaderRole, roleState, ref appearance, ref requestedPropFlags);

                if ( useControlInfo && this.HasAlternateMonthDayHeaderAppearance )
                {
                    this.AlternateMonthDayHeaderAppearance.MergeData( ref appearance, ref requestedPropFlags );

                    if ( 0 == requestedPropFlags )
                        return;
                }

                if ( useStyleAfter )
                    ApplicationStylingUtilities.ResolveAppearance(dayHeaderRole, roleState, ref appearance, ref requestedPropFlags);

                // Reset so the plain day header block below resolves the Normal state of the role.
                roleState = RoleState.Normal;
            }

            // Apply propflags set on the day header directly first.
            //
            if ( !selected )
            {
                roleState = RoleState.Normal;

                if ( useStyleBefore )
                    ApplicationStylingUtilities.ResolveAppearance(dayHeaderRole, roleState, ref appearance, ref requestedPropFlags);

                if ( useControlInfo && this.HasDayHeaderAppearance )
                {
                    this.DayHeaderAppearance.MergeData( ref appearance, ref requestedPropFlags );

                    if ( 0 == requestedPropFlags )
                        return;
                }

                if ( useStyleAfter )
                    ApplicationStylingUtilities.ResolveAppearance(dayHeaderRole, roleState, ref appearance, ref requestedPropFlags);
            }

            // Apply the remaining ones now
            //
            if ( altered )
                StripPropFlag( ref requestedPropFlags, HeaderPreservedPropFlag );

            if ( !selected && alternateMonth )
            {
                if ( useControlInfo && this.HasAlternateMonthDayAppearance )
                {
                    this.AlternateMonthDayAppearance.MergeData( ref appearance, ref requestedPropFlags );

                    if ( 0 == requestedPropFlags )
                        return;
                }
            }

            if ( useControlInfo && !selected && this.HasMonthDayAppearance )
            {
                this.MonthDayAppearance.MergeData( ref appearance, ref requestedPropFlags );

                if ( 0 == requestedPropFlags )
                    return;
            }

            if ( !selected )
            {
                roleState = RoleState.Normal;
                // The role is switched from the header roles to the day roles so the style library
                // supplies day colors for what the header still lacks.
                if ( isToday )
                    dayHeaderRole = null != componentRole ? componentRole.GetRole( ScheduleControlBaseApplicationStylingRole.ScheduleCurrentDay ) : null;
                else
                    dayHeaderRole = null != componentRole ? componentRole.GetRole( ScheduleControlBaseApplicationStylingRole.ScheduleDay ) : null;

                if ( useStyleBefore && null != dayHeaderRole )
                    ApplicationStylingUtilities.ResolveAppearance(dayHeaderRole, roleState, ref appearance, ref requestedPropFlags);

                if ( useControlInfo && this.HasDayAppearance )
                {
                    this.DayAppearance.MergeData( ref appearance, ref requestedPropFlags );

                    if ( 0 == requestedPropFlags )
                        return;
                }

                if ( useStyleAfter && null != dayHeaderRole )
                    ApplicationStylingUtilities.ResolveAppearance(dayHeaderRole, roleState, ref appearance, ref requestedPropFlags);
            }

            // set back the props we stripped
            //
            if ( altered )
                RestorePropFlag( ref appearance, ref requestedPropFlags, HeaderPreservedPropFlag );
        }
        #endregion //internalResolveDayHeaderAppearance

        #region ResolveDayHeaderAppearance

        /// <summary>
        /// Entry point for resolving day header appearance.
        /// </summary>
		/// <param name="componentRole">Component role.</param>
        /// <param name="date">date in question.</param>
        /// <param name="appearance">appearance to be resolved.</param>
        /// <param name="requestedPropFlags">Flags indicating which props are requested.</param>
        /// <param name="selected">selected flag.</param>
        /// <param name="active">active flag</param>
        /// <param name="alternateMonth">alternate month flag.</param>
        /// <param name="calendarInfo">CalendarInfo instance to supply more details on the date being resolved.</param>
        /// <param name="completelyResolve">Completely resolve all flags.</param>
        public void ResolveDayHeaderAppearance(
            UltraScheduleControlRoleBase componentRole,
            DateTime date, 
            ref AppearanceData appearance, 
            ref AppearancePropFlags requestedPropFlags, 
            bool selected, 
            bool active, 
            bool alternateMonth,
            UltraCalendarInfo calendarInfo,
            bool completelyResolve
            )
        {
            if ( completelyResolve )
            {
                // Completely resolving goes through the eight-argument overload, which appends
                // the day header defaults, and always passes hotTracking as false.
                this.ResolveDayHeaderAppearance( componentRole, date, ref appearance, ref requestedPropFlags, selected, active, alternateMonth, calendarInfo );
                return;
            }

            this.internalResolveDayHeaderAppearance( componentRole, date, ref appearance, ref requestedPropFlags, selected, active, alternateMonth, false, calendarInfo );
        }

		/// <summary>
		/// Entry point for resolving day header appearance.
		/// </summary>
		/// <param name="componentRole">component role</param>
		/// <param name="date">date in question.</param>
		/// <param name="appearance">appearance to be resolved.</param>
		/// <param name="requestedPropFlags">Flags indicating which props are requested.</param>
		/// <param name="selected">selected flag.</param>
		/// <param name="active">active flag</param>
		/// <param name="alternateMonth">alternate month flag.</param>
		/// <param name="calendarInfo">CalendarInfo instance to supply more details on the date being resolved.</param>
		public void ResolveDayHeaderAppearance(
			UltraScheduleControlRoleBase componentRole,
			DateTime date,
			ref AppearanceData appearance,
			ref AppearancePropFlags requestedPropFlags,
			bool selected,
			bool active,
			bool alternateMonth,
			UltraCalendarInfo calendarInfo
			)
		{
			this.internalResolveDayHeaderAppearance( componentRole, date, ref appearance, ref requestedPropFlags, selected, active, alternateMonth, false, calendarInfo );

			if ( 0 == requestedPropFlags )
				return;

			// The remaining properties are resolved with the day header fallbacks.
			this.ResolveRemainingDayHeaderAppearance( ref appearance, ref requestedPropFlags, alternateMonth );
		}

        /// <summary>
        /// Entry point for resolving day header appearance.
        /// </summary>
		/// <param name="componentRole">Component role.</param>
		/// <param name="date">date in question.</param>
        /// <param name="appearance">appearance to be resolved.</param>
        /// <param name="requestedPropFlags">Flags indicating which props are requested.</param>
        /// <param name="selected">selected flag.</param>
        /// <param name="active">active flag</param>
        /// <param name="alternateMonth">alternate month flag.</param>
        /// <param name="calendarInfo">CalendarInfo instance to supply more details on the date being resolved.</param>		
        /// <param name="defaultAppData">default appearance data</param>
        public void ResolveDayHeaderAppearance(
            UltraScheduleControlRoleBase componentRole,
            DateTime date, 
            ref AppearanceData appearance, 
            ref AppearancePropFlags requestedPropFlags, 
            bool selected, 
            bool active, 
            bool alternateMonth,
            UltraCalendarInfo calendarInfo,
            ref AppearanceData defaultAppData
            )
        {
            this.internalResolveDayHeaderAppearance( componentRole, date, ref appearance, ref requestedPropFlags, selected, active, alternateMonth, false, calendarInfo );

            if ( 0 == requestedPropFlags )
                return;

            // The caller's default data is merged only after every control, style and per-date
            // source, so any of those win over it; the system fallbacks come last.
            AppearanceData.Merge( ref appearance, ref defaultAppData, ref requestedPropFlags );

            if ( 0 == requestedPropFlags )
                return;

            // Day header fallbacks: WindowText fore color, Window or ControlLight back color by
            // alternateMonth, WindowFrame border and centered text, each only when still requested
            // and not already set.
            this.ResolveRemainingDayHeaderAppearance( ref appearance, ref requestedPropFlags, alternateMonth );
        }

        /// <summary>
        /// Entry point for resolving day header appearance.
        /// </summary>
        /// <param name="componentRole">UltraScheduleControlRole instance</param>
        /// <param name="date">date in question.</param>
        /// <param name="appearance">appearance to be resolved.</param>
        /// <param name="requestedPropFlags">Flags indicating which props are requested.</param>
        /// <param name="selected">selected flag.</param>
        /// <param name="active">active flag</param>
        /// <param name="alternateMonth">alternate month flag.</param>
        /// <param name="calendarInfo">CalendarInfo instance to supply more details on the date being resolved.</param>
        /// <param name="defaultAppData">default appearance data</param>
        /// <param name="hotTracking">true if the mouse is over the day header.</param>
        public void ResolveDayHeaderAppearance(
            UltraScheduleControlRoleBase componentRole,
            DateTime date, 
            ref AppearanceData appearance, 
            ref AppearancePropFlags requestedPropFlags, 
            bool selected, 
            bool active, 
            bool alternateMonth,
            bool hotTracking,
            UltraCalendarInfo calendarInfo,
            ref AppearanceData defaultAppData
            )
        {           
            this.internalResolveDayHeaderAppearance( componentRole, date, ref appearance, ref requestedPropFlags, selected, active, alternateMonth, hotTracking, calendarInfo );

            if ( 0 == requestedPropFlags )
                return;

            AppearanceData.Merge( ref appearance, ref defaultAppData, ref requestedPropFlags );

            if ( 0 == requestedPropFlags )
                return;

            this.ResolveRemainingDayHeaderAppearance( ref appearance, ref requestedPropFlags, alternateMonth );
        }

        /// <summary>
        /// This method resolves remaining day header appeareance properties.
        /// </summary>
        /// <param name="appData">APP data.</param>
        /// <param name="requestedProps">What props need to be resolved.</param>
        /// <param name="alternateMonth">Indicates whether the date in question is day from another month.</param>
        private void ResolveRemainingDayHeaderAppearance( 
            ref AppearanceData appData,
            ref AppearancePropFlags requestedProps,
            bool alternateMonth
            )
        {
            // Every step below is skipped when nothing is requested.
            if ( 0 == requestedProps )
                return;

            if ( ( AppearancePropFlags.ForeColor & requestedProps ) != 0
                && !appData.HasPropertyBeenSet( AppearancePropFlags.ForeColor ) )
            {
                appData.ForeColor = SystemColors.WindowText;
                requestedProps &= ~AppearancePropFlags.ForeColor;
            }

            if ( ( AppearancePropFlags.BackColor & requestedProps ) != 0
                && !appData.HasPropertyBeenSet( AppearancePropFlags.BackColor ) )
            {
                if ( alternateMonth )
                    appData.BackColor = SystemColors.ControlLight;
                else
                    appData.BackColor = SystemColors.Window;
                
                requestedProps &= ~AppearancePropFlags.BackColor;
            }

            if ( ( AppearancePropFlags.BorderColor & requestedProps ) != 0
                && !appData.HasPropertyBeenSet( AppearancePropFlags.BorderColor ) )
            {
                appData.BorderColor = SystemColors.WindowFrame;
                requestedProps &= ~AppearancePropFlags.BorderColor;
            }

            if ( ( AppearancePropFlags.TextHAlign & requestedProps ) != 0
                && !appData.HasPropertyBeenSet( AppearancePropFlags.TextHAlign ) )
            {
                appData.TextHAlign = HAlign.Center;
                // XOR clears the bit only because the enclosing test guarantees it is set; if that
                // test is removed, XOR would set the bit instead of clearing it.
                requestedProps ^= AppearancePropFlags.TextHAlign;
            }

            // Resolve the remaining propflags
            //
            this.ResolveRemainingDefaults( ref appData, ref requestedProps );
        }

        /// <summary>
        /// Look for appearance information and resolve it, looking for specific overrides as well
        /// This is called when resolving day view day header appearance.
        /// </summary>
        /// <param name="date">date is question.</param>
        /// <param name="appearance">appearance object to resolve</param>
        /// <param name="requestedPropFlags">requested properties of the appearance to resolve</param>
        internal void ResolveDayViewDayHeaderAppearance(
            DateTime date,
            ref AppearanceData appearance,
            ref AppearancePropFlags requestedPropFlags )
        {
            // Day view headers only consult the header appearances of per-date overrides:
            // year/month/day first, then day of year, then day of month. No state, style or
            // general appearances apply.
            int dateYear = date.Year;
            int dateMonth = date.Month;
            int dateDay = date.Day;


            YearLook yearLook = null;
            DayLook dayLook = null;

            // exists in yearDictionary
            //
            if ( this.YearExists(dateYear)  )
            {
                yearLook = this.GetYearLook(dateYear);

                // exists in MonthOfYears
                //
                if ( yearLook.MonthsOfYear.Exists(dateMonth) )
                {
                    dayLook = yearLook.MonthsOfYear[dateMonth].DaysOfMonth.GetDayLook(dateDay, false);
                }
            }

            if ( dayLook != null && dayLook.HasHeaderAppearance )
            {
                dayLook.HeaderAppearance.MergeData(ref appearance, ref requestedPropFlags);

                if (requestedPropFlags == 0)
                    return;
            }

            // DayOfYear Day Look Header
            //
            if ( null != daysOfYearLook && daysOfYearLook.Exists( dateMonth, dateDay ) )			
            {
                // Here the day look is taken through the indexer only after Exists, so no new
                // entry is created for a missing date.
                dayLook = daysOfYearLook[dateMonth, dateDay];

                if ( dayLook != null && dayLook.HasHeaderAppearance )
                {
                    dayLook.HeaderAppearance.MergeData(ref appearance, ref requestedPropFlags);
                }

                if (requestedPropFlags == 0)
                    return;
            }


            if ( null != daysOfMonthLook && daysOfMonthLook.Exists(dateDay) )
            {
                dayLook = daysOfMonthLook[dateDay];

                if ( dayLook != null && dayLook.HasHeaderAppearance )
                {
                    dayLook.HeaderAppearance.MergeData(ref appearance, ref requestedPropFlags);
                }

                if (requestedPropFlags == 0)
                    return;
            }
        }
        #endregion //ResolveDayHeaderAppearance

        #region ResolveWeekHeaderAppearance

        /// <summary>
        /// Resolves a week header: hot-tracked state first, then the year-specific week look, then
        /// the global week-of-year look, then the general week header appearance with style passes
        /// before and after it.
        /// </summary>
        private void internalResolveWeekHeaderAppearance( UltraScheduleControlRoleBase componentRole,
            int week, int year, ref AppearanceData appearance, ref AppearancePropFlags requestedPropFlags,
            bool hotTracking )
        {
            // Support for Appearance from style library.
            // 
            bool useStyleBefore = false;
            bool useStyleAfter = false;
            bool useControlInfo = true;
            UIRole weekHeaderRole = null;
            RoleState roleState = RoleState.Normal;
            if ( null != componentRole )
            {
                ResolutionOrderInfo resOrder = componentRole.GetResolutionOrderInfo( );						
                useStyleBefore = resOrder.UseStyleBefore;
                useControlInfo = resOrder.UseControlInfo;
                useStyleAfter = resOrder.UseStyleAfter;
                weekHeaderRole = componentRole.GetRole( ScheduleControlBaseApplicationStylingRole.ScheduleWeekHeader );
            }

            // check if this ui element is a row selector hot tracking
            //
            if ( hotTracking )
            {
                roleState = RoleState.HotTracked;

                if ( useStyleBefore )
                    ApplicationStylingUtilities.ResolveAppearance( weekHeaderRole, roleState, ref appearance, ref requestedPropFlags );

                if ( useControlInfo && this.HasWeekHeaderHotTrackingAppearance )
                    this.WeekHeaderHotTrackingAppearance.MergeData( ref appearance, ref requestedPropFlags );

                if ( useStyleAfter )
                    ApplicationStylingUtilities.ResolveAppearance( weekHeaderRole, roleState, ref appearance, ref requestedPropFlags );

                if ( 0 == requestedPropFlags )
                    return;
            }

            roleState = RoleState.Normal;

            // A week of zero or below skips both per-week lookups but still gets the general week
            // header appearance.
            if ( useControlInfo && week > 0 )
            {
                // The year check only runs when a positive week is given and control settings are
                // used, so an out-of-range year is otherwise ignored.
                if ( year < DateTime.MinValue.Year || year > DateTime.MaxValue.Year )
                    throw new ArgumentOutOfRangeException(SR.GetString("LE_ArgumentOutOfRangeException_54"), year, SR.GetString( "LE_ArgumentOutOfRangeException_56" ) );

                // Existence of the year and week is checked first so GetWeekLook is only called
                // for a stored entry.
                if ( this.YearExists ( year ) && this.GetYearLook ( year ).WeeksOfYear.Exists ( week ) 
                    && this.GetWeekLook (week,year).HasHeaderAppearance )
                {
                    this.GetWeekLook (week,year).HeaderAppearance.MergeData ( ref appearance, ref requestedPropFlags );

                    if ( 0 == requestedPropFlags )
                        return;
                }

                if ( null != this.weeksOfYearLook && this.weeksOfYearLook.Exists ( week ) && this.weeksOfYearLook[ week ].HasHeaderAppearance )		
                {
                    this.WeeksOfYearLook[ week ].HeaderAppearance.MergeData( ref appearance, ref requestedPropFlags );

                    if ( 0 == requestedPropFlags )
                        return;
                }
            }

            if ( useStyleBefore )
                ApplicationStylingUtilities.ResolveAppearance( weekHeaderRole, roleState, ref appearance, ref requestedPropFlags );

            if ( useControlInfo && this.HasWeekHeaderAppearance )
            {
                this.WeekHeaderAppearance.MergeData( ref appearance, ref requestedPropFlags );

                if ( 0 == requestedPropFlags )
                    return;
            }

            if ( useStyleAfter )
                ApplicationStylingUtilities.ResolveAppearance( weekHeaderRole, roleState, ref appearance, ref requestedPropFlags );
        }

        /// <summary>
        /// Entry point for resolving week header appearance.
        /// </summary>
		/// <param name="componentRole">Component role.</param>
        /// <param name="week">week header in question.</param>
        /// <param name="year">Associated with the week.</param>
        /// <param name="appearance">appearance to be resolved.</param>
        /// <param name="requestedPropFlags">Flags indicating which props are requested.</param>
        /// <param name="completelyResolve">Completely resolve all flags.</param>
        public void ResolveWeekHeaderAppearance(
            UltraScheduleControlRoleBase componentRole,
            int week, int year,
            ref AppearanceData appearance, 
            ref AppearancePropFlags requestedPropFlags,
            bool completelyResolve )
        {
            if ( completelyResolve )
            {
                // Completely resolving goes through the five-argument overload, which appends the
                // week header defaults; hot tracking is never applied from this path.
                this.ResolveWeekHeaderAppearance( componentRole, week, year, ref appearance, ref requestedPropFlags );
                return;
            }

            this.internalResolveWeekHeaderAppearance( componentRole, week, year, ref appearance, ref requestedPropFlags, false );
		}

        /// <summary>
        /// Entry point for resolving week header appearance.
        /// </summary>
		/// <param name="componentRole">Component role.</param>
		/// <param name="week">week header in question.</param>
        /// <param name="year">Associated with the week.</param>
        /// <param name="appearance">appearance to be resolved.</param>
        /// <param name="requestedPropFlags">Flags indicating which props are requested.</param>
		public void ResolveWeekHeaderAppearance(
			UltraScheduleControlRoleBase componentRole,
			int week, int year,
			ref AppearanceData appearance, 
			ref AppearancePropFlags requestedPropFlags )
		{
            this.internalResolveWeekHeaderAppearance( componentRole, week, year, ref appearance, ref requestedPropFlags, false );

			if ( 0 == requestedPropFlags )
				return;

			this.ResolveRemainingWeekHeaderAppearance( week, year, ref appearance, ref requestedPropFlags );
		}
	
        /// <summary>
        /// This method resolves remaining week header appeareance properties.
        /// </summary>
        /// <param name="week">week header in question.</param>
        /// <param name="year">Associated with the week.</param>
        /// <param name="appData">APP data.</param>
        /// <param name="requestedProps">What props need to be resolved.</param>
        private void ResolveRemainingWeekHeaderAppearance( int week, int year, ref AppearanceData appData, ref AppearancePropFlags requestedProps ) 
        {
            // Unlike the day header defaults, the back color becomes transparent even if it was
            // already set on appData; week and year are not used.
            if ( ( AppearancePropFlags.BackColor & requestedProps ) != 0 )
            {
                appData.BackColor = Color.Transparent;
                requestedProps &= ~AppearancePropFlags.BackColor;
            }

            this.ResolveRemainingDefaults( ref appData, ref requestedProps );
        }

        /// <summary>
        /// Entry point for resolving week header appearance.
        /// </summary>
		/// <param name="componentRole">Component role.</param>
        /// <param name="week">week header in question.</param>
        /// <param name="year">Associated with the week.</param>
        /// <param name="appearance">appearance to be resolved.</param>
        /// <param name="requestedPropFlags">Flags indicating which props are requested.</param>
        /// <param name="defaultAppData">default appearance data</param>
        public void ResolveWeekHeaderAppearance(
            UltraScheduleControlRoleBase componentRole,
            int week, int year,
            ref AppearanceData appearance, 
            ref AppearancePropFlags requestedPropFlags, 
            ref AppearanceData defaultAppData
            )
        {
            this.internalResolveWeekHeaderAppearance( componentRole, week, year, ref appearance, ref requestedPropFlags, false );

            if ( 0 == requestedPropFlags )
                return;

            AppearanceData.Merge( ref appearance, ref defaultAppData, ref requestedPropFlags );

            if ( 0 == requestedPropFlags )
                return;

            this.ResolveRemainingWeekHeaderAppearance( week, year, ref appearance, ref requestedPropFlags );
        }

        /// <summary>
        /// Entry point for resolving week header appearance.
        /// </summary>
		/// <param name="componentRole">Component role.</param>
        /// <param name="week">week header in question.</param>
        /// <param name="year">Associated with the week.</param>
        /// <param name="appearance">appearance to be resolved.</param>
        /// <param name="requestedPropFlags">Flags indicating which props are requested.</param>
        /// <param name="defaultAppData">default appearance data</param>
        /// <param name="hotTracking">true if the mouse is over the row selector object.</param>
        public void ResolveWeekHeaderAppearance(
            UltraScheduleControlRoleBase componentRole,
            int week, int year,
            ref AppearanceData appearance, 
            ref AppearancePropFlags requestedPropFlags, 
            ref AppearanceData defaultAppData,
            bool hotTracking )
        {
            this.internalResolveWeekHeaderAppearance( componentRole, week, year, ref appearance, ref requestedPropFlags, hotTracking );

            if ( 0 == requestedPropFlags )
                return;

            AppearanceData.Merge( ref appearance, ref defaultAppData, ref requestedPropFlags );

            if ( 0 == requestedPropFlags )
                return;

            this.ResolveRemainingWeekHeaderAppearance( week, year, ref appearance, ref requestedPropFlags );
        }


        // Resolve the week view week appearances.
        //
        private void internalResolveWeekAppearance(
            UltraScheduleControlRoleBase componentRole,
            int week,
            int year,
            ref AppearanceData appearance,
            ref AppearancePropFlags requestedPropFlags )
        {
            // Support for Appearance from style library.
            // 
            bool useStyleBefore = false;
            bool useStyleAfter = false;
            bool useControlInfo = true;
            UIRole weekRole = null;
            RoleState roleState = RoleState.Normal;
            if ( null != componentRole )
            {
                ResolutionOrderInfo resOrder = componentRole.GetResolutionOrderInfo( );						
                useStyleBefore = resOrder.UseStyleBefore;
                useControlInfo = resOrder.UseControlInfo;
                useStyleAfter = resOrder.UseStyleAfter;
                weekRole = componentRole.GetRole( ScheduleControlBaseApplicationStylingRole.ScheduleWeek );
            }

            if ( useControlInfo )
            {
                // Unlike the week header, the year is checked whenever control settings are used,
                // whatever the week value.
                if ( year < DateTime.MinValue.Year || year > DateTime.MaxValue.Year )
                    throw new ArgumentOutOfRangeException(SR.GetString("LE_ArgumentOutOfRangeException_54"), year,SR.GetString("LE_ArgumentOutOfRangeException_56") );

                if ( this.YearExists ( year ) && this.GetYearLook ( year ).WeeksOfYear.Exists ( week ) 
                    && this.GetWeekLook (week,year).HasAppearance )
                {
                    this.GetWeekLook (week,year).Appearance.MergeData ( ref appearance, ref requestedPropFlags );

                    if ( 0 == requestedPropFlags )
                        return;
                }

                if ( null != this.weeksOfYearLook && this.weeksOfYearLook.Exists ( week ) && this.weeksOfYearLook[ week ].HasAppearance )		
                {
                    this.WeeksOfYearLook[ week ].Appearance.MergeData( ref appearance, ref requestedPropFlags );

                    if ( 0 == requestedPropFlags )
                        return;
                }
            }

            if ( useStyleBefore )
            {
				ApplicationStylingUtilities.ResolveAppearance( weekRole, roleState, ref appearance, ref requestedPropFlags );
            }

            if ( useControlInfo && this.HasWeekAppearance )
            {
                this.WeekAppearance.MergeData( ref appearance, ref requestedPropFlags );

                if ( 0 == requestedPropFlags )
                    return;
            }

            if ( useStyleAfter )
            {
				ApplicationStylingUtilities.ResolveAppearance( weekRole, roleState, ref appearance, ref requestedPropFlags );
            }
        }

        /// <summary>
        /// Entry point for resolving week appearance.
        /// </summary>
		/// <param name="componentRole">Component role.</param>
        /// <param name="week">week header in question.</param>
        /// <param name="year">Associated with the week.</param>
        /// <param name="appearance">appearance to be resolved.</param>
        /// <param name="requestedPropFlags">Flags indicating which props are requested.</param>
        public void ResolveWeekAppearance(
            UltraScheduleControlRoleBase componentRole,
            int week, int year,
            ref AppearanceData appearance, 
            ref AppearancePropFlags requestedPropFlags )
        {
            this.internalResolveWeekAppearance( componentRole, week, year, ref appearance, ref requestedPropFlags );

            if ( 0 == requestedPropFlags )
                return;

            this.ResolveRemainingWeekAppearance( week, year, ref appearance, ref requestedPropFlags );
        }

        /// <summary>
        /// This method resolves remaining week appeareance properties.
        /// </summary>
        /// <param name="week">week in question.</param>
        /// <param name="year">Associated with the week.</param>
        /// <param name="appData">APP data.</param>
        /// <param name="requestedProps">What props need to be resolved.</param>
        private void ResolveRemainingWeekAppearance( int week, int year, ref AppearanceData appData, ref AppearancePropFlags requestedProps ) 
        {
            // Weeks have no defaults of their own; all remaining properties go to the shared
            // defaults.
            this.ResolveRemainingDefaults( ref appData, ref requestedProps );
        }


        /// <summary>
        /// Entry point for resolving week appearance.
        /// </summary>
		/// <param name="componentRole">Component role.</param>
        /// <param name="week">week header in question.</param>
        /// <param name="year">Associated with the week.</param>
        /// <param name="appearance">appearance to be resolved.</param>
        /// <param name="requestedPropFlags">Flags indicating which props are requested.</param>
		/// <param name="completelyResolve">Completely resolve the requested appearance.</param>
		public void ResolveWeekAppearance(
			UltraScheduleControlRoleBase componentRole,
			int week, int year,
			ref AppearanceData appearance, 
			ref AppearancePropFlags requestedPropFlags,
			bool completelyResolve )
		{
			if ( completelyResolve )
			{
				// Completely resolving appends the shared defaults through the five-argument
				// overload.
				this.ResolveWeekAppearance( componentRole, week, year, ref appearance, ref requestedPropFlags );
				return;
			}

			this.internalResolveWeekAppearance( componentRole, week, year, ref appearance, ref requestedPropFlags );
		}

        /// <summary>
        /// Entry point for resolving week appearance.
        /// </summary>
		/// <param name="componentRole">Component role.</param>
        /// <param name="week">week header in question.</param>
        /// <param name="year">Associated with the week.</param>
        /// <param name="appearance">appearance to be resolved.</param>
        /// <param name="requestedPropFlags">Flags indicating which props are requested.</param>
        /// <param name="defaultAppData">default appearance data</param>
        public void ResolveWeekAppearance(
            UltraScheduleControlRoleBase componentRole,
            int week, int year,
            ref AppearanceData appearance, 
            ref AppearancePropFlags requestedPropFlags, 
            ref AppearanceData defaultAppData )
        {
            this.internalResolveWeekAppearance( componentRole, week, year, ref appearance, ref requestedPropFlags );

            if ( 0 == requestedPropFlags )
                return;

            AppearanceData.Merge( ref appearance, ref defaultAppData, ref requestedPropFlags );

            if ( 0 == requestedPropFlags )
                return;

            this.ResolveRemainingWeekAppearance( week, year, ref appearance, ref requestedPropFlags );
        }
        #endregion //ResolveWeekHeaderAppearance
    }
    #endregion //UltraCalendarLook
}
