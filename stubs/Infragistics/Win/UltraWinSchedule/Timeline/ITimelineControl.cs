// Stand-in for the missing rest of the control library: what the timeline pieces (metrics, scroll manager, headers) need of the control that hosts them.
using System;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UltraWinSchedule.Timeline.UIActionNotification;
using Infragistics.Win.UltraWinSchedule.TimelineView;

namespace Infragistics.Win.UltraWinSchedule.Timeline
{
	/// <summary>What the timeline pieces (metrics, scroll manager, headers) need of the control that hosts them.</summary>
	internal interface ITimelineControl
	{
		/// <summary>Control.</summary>
		UltraScheduleControlBase Control { get; }
		/// <summary>ComponentRole.</summary>
		UltraScheduleControlRoleBase ComponentRole { get; }
		/// <summary>GetRole.</summary>
		UIRole GetRole( TimelineViewApplicationStylingRole roleId );
		/// <summary>GetRole.</summary>
		UIRole GetRole( int roleId );
		/// <summary>ControlRole.</summary>
		UIRole ControlRole { get; }
		/// <summary>MergeAppearance.</summary>
		void MergeAppearance( TimelineAppearance appearanceId, ref AppearanceData appearance, ref AppearancePropFlags props );
		/// <summary>BorderStyle.</summary>
		UIElementBorderStyle BorderStyle { get; }
		/// <summary>PrimaryInterval.</summary>
		DateTimeInterval PrimaryInterval { get; }
		/// <summary>AdditionalIntervals.</summary>
		DateTimeIntervalsCollection AdditionalIntervals { get; }
		/// <summary>VisibleIntervals.</summary>
		DateTimeIntervalsCollectionBase VisibleIntervals { get; }
		/// <summary>ColumnWidthResolved.</summary>
		int ColumnWidthResolved { get; }
		/// <summary>ColumnHeaderImageSizeResolved.</summary>
		Size ColumnHeaderImageSizeResolved { get; }
		/// <summary>SupportsDateTimeIntervalLabels.</summary>
		bool SupportsDateTimeIntervalLabels { get; }
		/// <summary>ViewStyleResolved.</summary>
		ViewStyle ViewStyleResolved { get; }
		/// <summary>CalendarInfo.</summary>
		UltraCalendarInfo CalendarInfo { get; }
		/// <summary>CalendarLook.</summary>
		UltraCalendarLook CalendarLook { get; }
		/// <summary>AppearanceManager.</summary>
		TimelineControlAppearanceManagerBase AppearanceManager { get; }
		/// <summary>DirtyControlElement.</summary>
		void DirtyControlElement( bool invalidate );
		/// <summary>GetHorizontalScrollSettings.</summary>
		bool GetHorizontalScrollSettings( out HorizontalScrollSettings scrollSettings );
		/// <summary>Metrics.</summary>
		TimelineMetricsBase Metrics { get; }
		/// <summary>GetLogicalDayProperties.</summary>
		bool GetLogicalDayProperties( out TimeSpan logicalDayOffset, out TimeSpan logicalDayDuration );
		/// <summary>ScrollManager.</summary>
		TimelineScrollManagerBase ScrollManager { get; }
		/// <summary>RaiseColumnHeaderInitializing.</summary>
		void RaiseColumnHeaderInitializing( ColumnHeaderInitializingEventArgs eventArgs );
		/// <summary>OwnerHeadersVisibleResolved.</summary>
		bool OwnerHeadersVisibleResolved { get; }
		/// <summary>ConfigureToolTipInfo.</summary>
		void ConfigureToolTipInfo( ref ToolTipInfo toolTipInfo, string toolTipText );
		/// <summary>ColumnSizing.</summary>
		TimelineViewColumnSizing ColumnSizing { get; }
		/// <summary>ColumnWidth.</summary>
		int ColumnWidth { get; set; }
		/// <summary>UIActionNotifier.</summary>
		TimelineUIActionNotifierBase UIActionNotifier { get; }
		/// <summary>MinimumColumnResizeWidthResolved.</summary>
		int MinimumColumnResizeWidthResolved { get; }
		/// <summary>ColumnAutoSizingResolved.</summary>
		TimelineViewColumnAutoSizing ColumnAutoSizingResolved { get; }
		/// <summary>RaiseDateNavigationButtonClicked.</summary>
		void RaiseDateNavigationButtonClicked( DateNavigationButtonClickedEventArgs eventArgs );
		/// <summary>ColumnHeaderTextPadding.</summary>
		Size ColumnHeaderTextPadding { get; }
		/// <summary>HeaderImagePadding.</summary>
		Size HeaderImagePadding { get; }
		/// <summary>DefaultHeaderTextFormatStyle.</summary>
		Nullable<TimelineViewHeaderTextFormatStyle> DefaultHeaderTextFormatStyle { get; }
	}
}
