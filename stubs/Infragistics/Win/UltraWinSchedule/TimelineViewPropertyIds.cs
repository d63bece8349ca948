// Stand-in for the missing rest of the control library: the TimelineViewPropertyIds enumeration of the schedule controls.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Values of TimelineViewPropertyIds.</summary>
	public enum TimelineViewPropertyIds
	{
		/// <summary>ActiveOwnerHeaderAppearance.</summary>
		ActiveOwnerHeaderAppearance,
		/// <summary>ActivityHeight.</summary>
		ActivityHeight,
		/// <summary>ActivityScrollButtonVisibility.</summary>
		ActivityScrollButtonVisibility,
		/// <summary>AdditionalIntervals.</summary>
		AdditionalIntervals,
		/// <summary>AlignActivityWithPrimaryInterval.</summary>
		AlignActivityWithPrimaryInterval,
		/// <summary>AllowAppointmentResize.</summary>
		AllowAppointmentResize,
		/// <summary>Appearance.</summary>
		Appearance,
		/// <summary>AppointmentDisplaySettings.</summary>
		AppointmentDisplaySettings,
		/// <summary>AppointmentDragMode.</summary>
		AppointmentDragMode,
		/// <summary>AppointmentToolTipVisibility.</summary>
		AppointmentToolTipVisibility,
		/// <summary>AppointmentVisibility.</summary>
		AppointmentVisibility,
		/// <summary>AutoAppointmentCreate.</summary>
		AutoAppointmentCreate,
		/// <summary>AutoAppointmentDialog.</summary>
		AutoAppointmentDialog,
		/// <summary>ColumnAutoSizing.</summary>
		ColumnAutoSizing,
		/// <summary>ColumnHeaderAppearance.</summary>
		ColumnHeaderAppearance,
		/// <summary>ColumnHeaderImageSize.</summary>
		ColumnHeaderImageSize,
		/// <summary>ColumnHeaderImageVisible.</summary>
		ColumnHeaderImageVisible,
		/// <summary>ColumnScrollBarVisibility.</summary>
		ColumnScrollBarVisibility,
		/// <summary>ColumnSizing.</summary>
		ColumnSizing,
		/// <summary>ColumnWidth.</summary>
		ColumnWidth,
		/// <summary>DateTimeInterval_InitializeFrom.</summary>
		DateTimeInterval_InitializeFrom,
		/// <summary>DateTimeRange.</summary>
		DateTimeRange,
		/// <summary>HeaderTextFormat.</summary>
		HeaderTextFormat,
		/// <summary>HeaderTextFormatStyle.</summary>
		HeaderTextFormatStyle,
		/// <summary>HeaderTextOrientation.</summary>
		HeaderTextOrientation,
		/// <summary>HolidayToolTipVisibility.</summary>
		HolidayToolTipVisibility,
		/// <summary>HolidayVisibility.</summary>
		HolidayVisibility,
		/// <summary>HorizontalScrollSettings.</summary>
		HorizontalScrollSettings,
		/// <summary>Interval.</summary>
		Interval,
		/// <summary>IntervalUnits.</summary>
		IntervalUnits,
		/// <summary>MaximumOwnersInView.</summary>
		MaximumOwnersInView,
		/// <summary>MinimumActivityDuration.</summary>
		MinimumActivityDuration,
		/// <summary>MinimumAppointmentResizeDuration.</summary>
		MinimumAppointmentResizeDuration,
		/// <summary>MinimumColumnResizeWidth.</summary>
		MinimumColumnResizeWidth,
		/// <summary>MinimumRowResizeHeight.</summary>
		MinimumRowResizeHeight,
		/// <summary>NonWorkingHourAppearance.</summary>
		NonWorkingHourAppearance,
		/// <summary>None.</summary>
		None,
		/// <summary>OwnerGroupingStyle.</summary>
		OwnerGroupingStyle,
		/// <summary>OwnerHeaderAppearance.</summary>
		OwnerHeaderAppearance,
		/// <summary>OwnerHeaderImageSize.</summary>
		OwnerHeaderImageSize,
		/// <summary>OwnerHeaderImageVisible.</summary>
		OwnerHeaderImageVisible,
		/// <summary>OwnerHeaderTextOrientation.</summary>
		OwnerHeaderTextOrientation,
		/// <summary>OwnerHeadersVisible.</summary>
		OwnerHeadersVisible,
		/// <summary>OwnerScrollBarVisibility.</summary>
		OwnerScrollBarVisibility,
		/// <summary>OwnerSizing.</summary>
		OwnerSizing,
		/// <summary>PrimaryInterval.</summary>
		PrimaryInterval,
		/// <summary>SelectedDateTimeRange.</summary>
		SelectedDateTimeRange,
		/// <summary>SelectedDateTimeRangeAppearance.</summary>
		SelectedDateTimeRangeAppearance,
		/// <summary>SynchronizeWithActiveDay.</summary>
		SynchronizeWithActiveDay,
		/// <summary>TimeZone.</summary>
		TimeZone,
		/// <summary>Visible.</summary>
		Visible,
		/// <summary>WorkingHourAppearance.</summary>
		WorkingHourAppearance,
		/// <summary>LabelText.</summary>
		LabelText,
		/// <summary>HeaderAppearance.</summary>
		HeaderAppearance,
		/// <summary>DateNavigationButtonVisibility.</summary>
		DateNavigationButtonVisibility,
		/// <summary>DateNavigationButtonAction.</summary>
		DateNavigationButtonAction,
	}
}
