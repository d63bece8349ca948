// Stand-in for the missing rest of the control library: the PropertyIds enumeration of the schedule controls.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Values of PropertyIds.</summary>
	public enum PropertyIds
	{
		/// <summary>Action.</summary>
		Action,
		/// <summary>ActiveDay.</summary>
		ActiveDay,
		/// <summary>ActiveOwner.</summary>
		ActiveOwner,
		/// <summary>AddNewBox.</summary>
		AddNewBox,
		/// <summary>AddNewBoxStyle.</summary>
		AddNewBoxStyle,
		/// <summary>AdditionalTimeZoneLabel.</summary>
		AdditionalTimeZoneLabel,
		/// <summary>AdditionalTimeZoneUtcOffset.</summary>
		AdditionalTimeZoneUtcOffset,
		/// <summary>AdditionalTimeZoneVisible.</summary>
		AdditionalTimeZoneVisible,
		/// <summary>AllDayEvent.</summary>
		AllDayEvent,
		/// <summary>AllDayEventAppearance.</summary>
		AllDayEventAppearance,
		/// <summary>AllDayEventAreaAppearance.</summary>
		AllDayEventAreaAppearance,
		/// <summary>AllowAllDayEvents.</summary>
		AllowAllDayEvents,
		/// <summary>AllowCellEdit.</summary>
		AllowCellEdit,
		/// <summary>AllowColumnResizing.</summary>
		AllowColumnResizing,
		/// <summary>AllowRecurringAppointments.</summary>
		AllowRecurringAppointments,
		/// <summary>AlternateSelectedDays.</summary>
		AlternateSelectedDays,
		/// <summary>Appearance.</summary>
		Appearance,
		/// <summary>Appearances.</summary>
		Appearances,
		/// <summary>Appointment.</summary>
		Appointment,
		/// <summary>AppointmentActionsEnabled.</summary>
		AppointmentActionsEnabled,
		/// <summary>AppointmentAppearance.</summary>
		AppointmentAppearance,
		/// <summary>AppointmentShadowVisible.</summary>
		AppointmentShadowVisible,
		/// <summary>Appointments.</summary>
		Appointments,
		/// <summary>AutoAppointmentCreate.</summary>
		AutoAppointmentCreate,
		/// <summary>AutoAppointmentDialog.</summary>
		AutoAppointmentDialog,
		/// <summary>BandLabelBorderStyle.</summary>
		BandLabelBorderStyle,
		/// <summary>Bands.</summary>
		Bands,
		/// <summary>BarColor.</summary>
		BarColor,
		/// <summary>BorderStyle.</summary>
		BorderStyle,
		/// <summary>BorderStyleCaption.</summary>
		BorderStyleCaption,
		/// <summary>ButtonAppearance.</summary>
		ButtonAppearance,
		/// <summary>CalendarInfoStreamer.</summary>
		CalendarInfoStreamer,
		/// <summary>CalendarLookStreamer.</summary>
		CalendarLookStreamer,
		/// <summary>CalendarSelectedDateRanges.</summary>
		CalendarSelectedDateRanges,
		/// <summary>CaptionAppearance.</summary>
		CaptionAppearance,
		/// <summary>CellAppearance.</summary>
		CellAppearance,
		/// <summary>Cells.</summary>
		Cells,
		/// <summary>CheckStateMember.</summary>
		CheckStateMember,
		/// <summary>ColScrollRegions.</summary>
		ColScrollRegions,
		/// <summary>ColumnScrolling.</summary>
		ColumnScrolling,
		/// <summary>ControlPaneAdded.</summary>
		ControlPaneAdded,
		/// <summary>ControlPaneClear.</summary>
		ControlPaneClear,
		/// <summary>ControlPaneInsert.</summary>
		ControlPaneInsert,
		/// <summary>ControlPaneRemoved.</summary>
		ControlPaneRemoved,
		/// <summary>ControlPanes.</summary>
		ControlPanes,
		/// <summary>CurrentTimeIndicatorVisible.</summary>
		CurrentTimeIndicatorVisible,
		/// <summary>CurrentTimeZoneLabel.</summary>
		CurrentTimeZoneLabel,
		/// <summary>DataBindingsForAppointments.</summary>
		DataBindingsForAppointments,
		/// <summary>DataBindingsForOwners.</summary>
		DataBindingsForOwners,
		/// <summary>Day.</summary>
		Day,
		/// <summary>DayHeaderAppearance.</summary>
		DayHeaderAppearance,
		/// <summary>DayTextFormat.</summary>
		DayTextFormat,
		/// <summary>DaysOfMonth.</summary>
		DaysOfMonth,
		/// <summary>DaysOfWeek.</summary>
		DaysOfWeek,
		/// <summary>DaysOfYear.</summary>
		DaysOfYear,
		/// <summary>DefaultGroupSettings.</summary>
		DefaultGroupSettings,
		/// <summary>DefaultPaneSettings.</summary>
		DefaultPaneSettings,
		/// <summary>DefaultSelectedBackColor.</summary>
		DefaultSelectedBackColor,
		/// <summary>DefaultSelectedForeColor.</summary>
		DefaultSelectedForeColor,
		/// <summary>DockAreas.</summary>
		DockAreas,
		/// <summary>DockableControlPane.</summary>
		DockableControlPane,
		/// <summary>EditAppearance.</summary>
		EditAppearance,
		/// <summary>EmptyRowSettings.</summary>
		EmptyRowSettings,
		/// <summary>Enabled.</summary>
		Enabled,
		/// <summary>EndDateTime.</summary>
		EndDateTime,
		/// <summary>ExpansionIndicatorColor.</summary>
		ExpansionIndicatorColor,
		/// <summary>FilterDropDownButtonImage.</summary>
		FilterDropDownButtonImage,
		/// <summary>FilterDropDownButtonImageActive.</summary>
		FilterDropDownButtonImageActive,
		/// <summary>FilterOperatorsValueList.</summary>
		FilterOperatorsValueList,
		/// <summary>FirstDayOfWeek.</summary>
		FirstDayOfWeek,
		/// <summary>FirstVisibleTimeSlot.</summary>
		FirstVisibleTimeSlot,
		/// <summary>FixedHeaderOffImage.</summary>
		FixedHeaderOffImage,
		/// <summary>FixedHeaderOnImage.</summary>
		FixedHeaderOnImage,
		/// <summary>FixedRowOffImage.</summary>
		FixedRowOffImage,
		/// <summary>FixedRowOnImage.</summary>
		FixedRowOnImage,
		/// <summary>GroupByBox.</summary>
		GroupByBox,
		/// <summary>GroupByBoxStyle.</summary>
		GroupByBoxStyle,
		/// <summary>GroupingStyle.</summary>
		GroupingStyle,
		/// <summary>Header.</summary>
		Header,
		/// <summary>HeaderCheckBoxAlignment.</summary>
		HeaderCheckBoxAlignment,
		/// <summary>HeaderCheckBoxSynchronization.</summary>
		HeaderCheckBoxSynchronization,
		/// <summary>HeaderCheckBoxVisibility.</summary>
		HeaderCheckBoxVisibility,
		/// <summary>Hidden.</summary>
		Hidden,
		/// <summary>HideSelection.</summary>
		HideSelection,
		/// <summary>HideTimeSlotDescriptorArea.</summary>
		HideTimeSlotDescriptorArea,
		/// <summary>HolidayAppearance.</summary>
		HolidayAppearance,
		/// <summary>Holidays.</summary>
		Holidays,
		/// <summary>IdleTimeBarColor.</summary>
		IdleTimeBarColor,
		/// <summary>ImageList.</summary>
		ImageList,
		/// <summary>Indent.</summary>
		Indent,
		/// <summary>IsRemoved.</summary>
		IsRemoved,
		/// <summary>LeftImagesSize.</summary>
		LeftImagesSize,
		/// <summary>Location.</summary>
		Location,
		/// <summary>Locked.</summary>
		Locked,
		/// <summary>LogicalDayDuration.</summary>
		LogicalDayDuration,
		/// <summary>LogicalDayOffset.</summary>
		LogicalDayOffset,
		/// <summary>MaxDate.</summary>
		MaxDate,
		/// <summary>MaxSelectedDays.</summary>
		MaxSelectedDays,
		/// <summary>MaximumVisibleDays.</summary>
		MaximumVisibleDays,
		/// <summary>MinDate.</summary>
		MinDate,
		/// <summary>MinimumColumnWidth.</summary>
		MinimumColumnWidth,
		/// <summary>MinimumVisibleTimeSlots.</summary>
		MinimumVisibleTimeSlots,
		/// <summary>MonthsOfYear.</summary>
		MonthsOfYear,
		/// <summary>NavigatorSettings.</summary>
		NavigatorSettings,
		/// <summary>NodeConnectorColor.</summary>
		NodeConnectorColor,
		/// <summary>NonWorkingHourTimeSlotAppearance.</summary>
		NonWorkingHourTimeSlotAppearance,
		/// <summary>Notes.</summary>
		Notes,
		/// <summary>OverflowIndicatorImage.</summary>
		OverflowIndicatorImage,
		/// <summary>Override.</summary>
		Override,
		/// <summary>OwnerHeaderAppearance.</summary>
		OwnerHeaderAppearance,
		/// <summary>Owners.</summary>
		Owners,
		/// <summary>PathSeparator.</summary>
		PathSeparator,
		/// <summary>Pinned.</summary>
		Pinned,
		/// <summary>PreferredColumnWidth.</summary>
		PreferredColumnWidth,
		/// <summary>PreferredInViewColumnCount.</summary>
		PreferredInViewColumnCount,
		/// <summary>PreferredInViewGroupCount.</summary>
		PreferredInViewGroupCount,
		/// <summary>Projects.</summary>
		Projects,
		/// <summary>Prompt.</summary>
		Prompt,
		/// <summary>Recurrence.</summary>
		Recurrence,
		/// <summary>RightImagesSize.</summary>
		RightImagesSize,
		/// <summary>RowConnectorColor.</summary>
		RowConnectorColor,
		/// <summary>RowConnectorStyle.</summary>
		RowConnectorStyle,
		/// <summary>RowPreviewAppearance.</summary>
		RowPreviewAppearance,
		/// <summary>RowScrollRegions.</summary>
		RowScrollRegions,
		/// <summary>RowSelectorAppearance.</summary>
		RowSelectorAppearance,
		/// <summary>RowSelectorImages.</summary>
		RowSelectorImages,
		/// <summary>RowUpdateCancelAction.</summary>
		RowUpdateCancelAction,
		/// <summary>ScrollBarLook.</summary>
		ScrollBarLook,
		/// <summary>Scrollable.</summary>
		Scrollable,
		/// <summary>ScrollbarVisible.</summary>
		ScrollbarVisible,
		/// <summary>SelectTypeActivity.</summary>
		SelectTypeActivity,
		/// <summary>SelectTypeDay.</summary>
		SelectTypeDay,
		/// <summary>Selected.</summary>
		Selected,
		/// <summary>SelectedAppointments.</summary>
		SelectedAppointments,
		/// <summary>SelectedDateRanges.</summary>
		SelectedDateRanges,
		/// <summary>SelectedDays.</summary>
		SelectedDays,
		/// <summary>SelectedHolidays.</summary>
		SelectedHolidays,
		/// <summary>SelectedNotes.</summary>
		SelectedNotes,
		/// <summary>SelectedTimeSlotAppearance.</summary>
		SelectedTimeSlotAppearance,
		/// <summary>SelectedVisibleDayAppearance.</summary>
		SelectedVisibleDayAppearance,
		/// <summary>SelectionOverlayBorderColor.</summary>
		SelectionOverlayBorderColor,
		/// <summary>SelectionOverlayBorderThickness.</summary>
		SelectionOverlayBorderThickness,
		/// <summary>SelectionOverlayColor.</summary>
		SelectionOverlayColor,
		/// <summary>ShowBandLabels.</summary>
		ShowBandLabels,
		/// <summary>ShowCaption.</summary>
		ShowCaption,
		/// <summary>ShowClickToAddIndicator.</summary>
		ShowClickToAddIndicator,
		/// <summary>ShowEditorButtons.</summary>
		ShowEditorButtons,
		/// <summary>ShowLines.</summary>
		ShowLines,
		/// <summary>ShowOwnerHeader.</summary>
		ShowOwnerHeader,
		/// <summary>ShowRootLines.</summary>
		ShowRootLines,
		/// <summary>Size.</summary>
		Size,
		/// <summary>SpinWrap.</summary>
		SpinWrap,
		/// <summary>SplitterBarAppearance.</summary>
		SplitterBarAppearance,
		/// <summary>SplitterBarHorizontalAppearance.</summary>
		SplitterBarHorizontalAppearance,
		/// <summary>SplitterBarVerticalAppearance.</summary>
		SplitterBarVerticalAppearance,
		/// <summary>StartDate.</summary>
		StartDate,
		/// <summary>StartDateTime.</summary>
		StartDateTime,
		/// <summary>SummaryButtonImage.</summary>
		SummaryButtonImage,
		/// <summary>TabNavigation.</summary>
		TabNavigation,
		/// <summary>Tasks.</summary>
		Tasks,
		/// <summary>TimeSlotDescriptorAppearance.</summary>
		TimeSlotDescriptorAppearance,
		/// <summary>TimeSlotDescriptorLabelStyle.</summary>
		TimeSlotDescriptorLabelStyle,
		/// <summary>TimeSlotInterval.</summary>
		TimeSlotInterval,
		/// <summary>TimeSlots.</summary>
		TimeSlots,
		/// <summary>TodayHeaderAppearance.</summary>
		TodayHeaderAppearance,
		/// <summary>UnpinnedTabAreaAppearance.</summary>
		UnpinnedTabAreaAppearance,
		/// <summary>UseAlternateSelectedDateRanges.</summary>
		UseAlternateSelectedDateRanges,
		/// <summary>UseScrollWindow.</summary>
		UseScrollWindow,
		/// <summary>Value.</summary>
		Value,
		/// <summary>ValueLists.</summary>
		ValueLists,
		/// <summary>ValueMember.</summary>
		ValueMember,
		/// <summary>ViewStyle.</summary>
		ViewStyle,
		/// <summary>Visible.</summary>
		Visible,
		/// <summary>VisibleDays.</summary>
		VisibleDays,
		/// <summary>VisibleOwners.</summary>
		VisibleOwners,
		/// <summary>VisiblePosition.</summary>
		VisiblePosition,
		/// <summary>WeekHeaderDisplayStyle.</summary>
		WeekHeaderDisplayStyle,
		/// <summary>WeeksOfYear.</summary>
		WeeksOfYear,
		/// <summary>WorkingHourTimeSlotAppearance.</summary>
		WorkingHourTimeSlotAppearance,
		/// <summary>YearsList.</summary>
		YearsList,
		/// <summary>Owner.</summary>
		Owner,
		/// <summary>Holiday.</summary>
		Holiday,
		/// <summary>Note.</summary>
		Note,
		/// <summary>Task.</summary>
		Task,
		/// <summary>Project.</summary>
		Project,
		/// <summary>Subject.</summary>
		Subject,
		/// <summary>Description.</summary>
		Description,
		/// <summary>Tag.</summary>
		Tag,
		/// <summary>Name.</summary>
		Name,
		/// <summary>Reminder.</summary>
		Reminder,
		/// <summary>DataKey.</summary>
		DataKey,
		/// <summary>Key.</summary>
		Key,
	}
}
