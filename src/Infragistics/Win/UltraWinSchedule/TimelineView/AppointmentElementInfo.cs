/*
 * Works out which parts of one appointment fit inside its bounds and how big each is. Starting
 * from the bounds width, it reserves space in a fixed order: continuation arrows, recurrence icon,
 * reminder icon, subject, time text, appearance image and location. Each reservation lowers the
 * width left, so earlier parts take priority and a part that no longer fits stays Size.Empty. In
 * edit mode the subject gets the whole bounds and nothing else is measured.
 */
using System;
using System.Drawing;

using Infragistics.Win.UltraWinSchedule.Timeline;

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
	internal struct AppointmentElementInfo
	{
		/// <summary>
		/// Size.Empty in any size field means that part is not shown, and the alignments stay
		/// Default when their icon is not shown.
		/// </summary>
		public Size ReminderSize;
		public HAlign ReminderAlignment;

		public Size RecurrenceSize;
		public HAlign RecurrenceAlignment;

		public Size FromArrowSize;
		public Size ToArrowSize;

		public Size SubjectSize;
		public Size LocationSize;
		public Size ImageSize;

		public Size StartAndEndTimeSize;
		public Size StartTimeSize;
		public Size EndTimeSize;

		public String StartAndEndTimeText;
		public String StartTimeText;
		public String EndTimeText;

		public AppointmentElementInfo( UltraTimelineView control,
			Appointment appointment,
			Rectangle bounds,
			bool startTimeVisible, bool endTimeVisible,
			bool isInEditMode,
			ref AppearanceData resolvedAppearance )
		{
			this.ReminderSize = Size.Empty;
			this.ReminderAlignment = HAlign.Default;

			this.RecurrenceSize = Size.Empty;
			this.RecurrenceAlignment = HAlign.Default;

			this.FromArrowSize = Size.Empty;
			this.ToArrowSize = Size.Empty;

			this.SubjectSize = Size.Empty;
			this.LocationSize = Size.Empty;
			this.ImageSize = Size.Empty;

			this.StartAndEndTimeSize = Size.Empty;
			this.StartTimeSize = Size.Empty;
			this.EndTimeSize = Size.Empty;

			this.StartAndEndTimeText = string.Empty;
			this.StartTimeText = string.Empty;
			this.EndTimeText = string.Empty;

			int ActivityAreaWidth = bounds.Width;
			AppointmentDisplaySettings settings = control.AppointmentDisplaySettings;
			Size s = Size.Empty;

			// In edit mode all of the space goes to the editor showing the subject.
			if ( isInEditMode )
			{
				this.SubjectSize = bounds.Size;
				return;
			}

			bool isRecurring = null != (object)appointment.RecurringAppointmentRoot;
			bool isReminder = appointment.HasReminder && appointment.Reminder.Enabled;

			#region Calculate Sizes

			// continued date time arrows
			if ( ! startTimeVisible || ! endTimeVisible )
			{
				TimelineViewDateTimeContinuationIndicatorVisibility vis = settings.DateTimeContinuationIndicatorVisibility;
				bool fromArrow = ! startTimeVisible 
					&& TimelineViewDateTimeContinuationIndicatorVisibility.From == (vis & TimelineViewDateTimeContinuationIndicatorVisibility.From);
				bool toArrow = ! endTimeVisible 
					&& TimelineViewDateTimeContinuationIndicatorVisibility.To == (vis & TimelineViewDateTimeContinuationIndicatorVisibility.To);

				Size timeArrowImageSize = AppointmentDisplaySettings.DateTimeContinuationIndicatorSize;
				
				// Both arrows are shown or neither is: with 8 pixel arrows on each end, the pair
				// needs 16 pixels, so a 12 pixel box shows no arrow.
				s = fromArrow && toArrow
					? new Size( 2 * timeArrowImageSize.Width, timeArrowImageSize.Height )
					: ( fromArrow || toArrow ) ? timeArrowImageSize : Size.Empty;

				if ( ! s.IsEmpty && s.Width <= ActivityAreaWidth )
				{
					ActivityAreaWidth -= s.Width;
					this.FromArrowSize = fromArrow ? timeArrowImageSize : Size.Empty;
					this.ToArrowSize = toArrow ? timeArrowImageSize : Size.Empty;
				}
			}
            
			// recurrent icon
			TimelineViewRecurrenceIndicatorVisibility recurrenceAlign = settings.RecurrenceIndicatorVisibility;
			// The icon is hidden by the Hide setting or when the appointment has no recurring
			// root. It is placed on the right unless Left is set.
			s = AppointmentDisplaySettings.RecurrenceIndicatorSize;
			if ( recurrenceAlign == TimelineViewRecurrenceIndicatorVisibility.Hide )
			{
				s = Size.Empty;
			}
			if ( isRecurring 
				&& ! s.IsEmpty && s.Width <= ActivityAreaWidth )
			{
				ActivityAreaWidth -= s.Width;
				this.RecurrenceSize = s;
				this.RecurrenceAlignment = recurrenceAlign == TimelineViewRecurrenceIndicatorVisibility.Left
					? HAlign.Left : HAlign.Right;
			}

			// reminder icon
			TimelineViewReminderIndicatorVisibility reminderAlignment = settings.ReminderIndicatorVisibility;
			s = AppointmentDisplaySettings.ReminderIndicatorSize;
			if ( reminderAlignment == TimelineViewReminderIndicatorVisibility.Hide )
			{
				s = Size.Empty;
			}
			if ( isReminder 
				&& ! s.IsEmpty && s.Width <= ActivityAreaWidth )
			{
				ActivityAreaWidth -= s.Width;
				this.ReminderSize = s;
				this.ReminderAlignment = reminderAlignment == TimelineViewReminderIndicatorVisibility.Left
					? HAlign.Left : HAlign.Right;
			}

			// Subject
			if ( settings.DisplaySubjectResolved )
			{
				s = control.AppointmentEditorResolved.GetSize( control.EmbeddableEditorOwner, appointment, false,
					true, false, 0 );
				this.SubjectSize = s;
				ActivityAreaWidth -= s.Width;
			}

			// appointment time
			TimelineViewAppointmentTimeVisibility timeVisibility = settings.TimeVisibility;
			// All-day events and the None setting show no time. StartDateTime shows only the
			// start, EndDateTime only the end, BothOnLeft and BothOnRight one combined range, and
			// any other setting shows start and end separately.
			if ( ! TimelineViewAppointmentTimeVisibility.None.Equals( timeVisibility )
				&& ! appointment.AllDayEvent )
			{
				bool endTime = ! TimelineViewAppointmentTimeVisibility.StartDateTime.Equals( timeVisibility );
				bool startTime = ! TimelineViewAppointmentTimeVisibility.EndDateTime.Equals( timeVisibility );
				bool timeRange = TimelineViewAppointmentTimeVisibility.BothOnLeft.Equals( timeVisibility )
					|| TimelineViewAppointmentTimeVisibility.BothOnRight.Equals( timeVisibility );

				String startTimeLabel = ( startTime ) ? UltraScheduleControlBase.GetFormattedAppointmentTime( appointment, false ) : string.Empty;
				String endTimeLabel = ( endTime ) ? UltraScheduleControlBase.GetFormattedAppointmentTime( appointment, true ) : string.Empty;

				if ( timeRange )
				{
					String text = String.Format( "{0}{1}{2}", startTimeLabel, " - ", endTimeLabel );
					// Time sizes come from fixed metrics, not from measuring the formatted text.
					s = control.Metrics.ActivityTimeSizeRange;

					if ( s.Width <= ActivityAreaWidth )
					{
						ActivityAreaWidth -= s.Width;
						this.StartAndEndTimeSize = s;
						this.StartAndEndTimeText = text;
					}
				}
				else
				{
					if ( startTime )
					{
						s = control.Metrics.ActivityTimeSizeSingle;
						if ( s.Width <= ActivityAreaWidth )
						{
							ActivityAreaWidth -= s.Width;
							this.StartTimeSize = s;
							this.StartTimeText = startTimeLabel;
						}
					}
					// The end time is reserved after the start, so in a narrow box only the start
					// may fit.
					if ( endTime )
					{
						s = control.Metrics.ActivityTimeSizeSingle;
						if ( s.Width <= ActivityAreaWidth )
						{
							ActivityAreaWidth -= s.Width;
							this.EndTimeSize = s;
							this.EndTimeText = endTimeLabel;
						}
					}
				}
			}

			// appointment image
			s = settings.DisplayAppearanceImageResolved
				? AppointmentDisplaySettings.AppearanceImageSize
				: Size.Empty;

			// The image size is reserved only when the resolved appearance actually carries an
			// image.
			if ( ! s.IsEmpty && s.Width <= ActivityAreaWidth 
				&& resolvedAppearance.Image is Image )
			{
				ActivityAreaWidth -= s.Width;
				this.ImageSize = s;
			}

			// location
			String location = null != (object)appointment ? appointment.Location : string.Empty;
			// The location takes all of the remaining width, and is given the subject's height, or
			// the bounds height when there is no subject.
			if ( ! String.IsNullOrEmpty( location )
				&& settings.DisplayLocationResolved
				&& ActivityAreaWidth > 0 )
			{
				// take remaining space from ActivityWidth
				int height = ! this.SubjectSize.IsEmpty ? this.SubjectSize.Height : bounds.Height;
				s = new Size( ActivityAreaWidth, height );
				this.LocationSize = s;
				ActivityAreaWidth = 0;
			}

			#endregion
		}
	}
}
