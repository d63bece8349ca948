// Stand-in for the missing rest of the control library: what a timeline view shows of each appointment (times, colour bar, indicators, subject, location).
using System;
using System.Drawing;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
	/// <summary>What a timeline view shows of each appointment: its times, colour bar, indicators, subject and location; each change is passed on to the view.</summary>
	public class AppointmentDisplaySettings : SubObjectBase
	{
		/// <summary>Creates the settings.</summary>
		public AppointmentDisplaySettings() { }

		private TimelineViewAppointmentTimeVisibility timeVisibility = TimelineViewAppointmentTimeVisibility.None;

		/// <summary>Which times each appointment shows.</summary>
		public TimelineViewAppointmentTimeVisibility TimeVisibility
		{
			get { return this.timeVisibility; }
			set
			{
				if ( object.Equals( value, this.timeVisibility ) )
					return;
				this.timeVisibility = value;
				this.NotifyPropChange( "TimeVisibility" );
			}
		}

		private TimelineViewBarColorIndicatorVisibility barColorIndicatorVisibility = TimelineViewBarColorIndicatorVisibility.Hidden;

		/// <summary>Whether the colour bar shows.</summary>
		public TimelineViewBarColorIndicatorVisibility BarColorIndicatorVisibility
		{
			get { return this.barColorIndicatorVisibility; }
			set
			{
				if ( object.Equals( value, this.barColorIndicatorVisibility ) )
					return;
				this.barColorIndicatorVisibility = value;
				this.NotifyPropChange( "BarColorIndicatorVisibility" );
			}
		}

		private TimelineViewDateTimeContinuationIndicatorVisibility dateTimeContinuationIndicatorVisibility = TimelineViewDateTimeContinuationIndicatorVisibility.Both;

		/// <summary>Which continuation arrows show.</summary>
		public TimelineViewDateTimeContinuationIndicatorVisibility DateTimeContinuationIndicatorVisibility
		{
			get { return this.dateTimeContinuationIndicatorVisibility; }
			set
			{
				if ( object.Equals( value, this.dateTimeContinuationIndicatorVisibility ) )
					return;
				this.dateTimeContinuationIndicatorVisibility = value;
				this.NotifyPropChange( "DateTimeContinuationIndicatorVisibility" );
			}
		}

		private TimelineViewReminderIndicatorVisibility reminderIndicatorVisibility = TimelineViewReminderIndicatorVisibility.Right;

		/// <summary>Where the reminder icon shows.</summary>
		public TimelineViewReminderIndicatorVisibility ReminderIndicatorVisibility
		{
			get { return this.reminderIndicatorVisibility; }
			set
			{
				if ( object.Equals( value, this.reminderIndicatorVisibility ) )
					return;
				this.reminderIndicatorVisibility = value;
				this.NotifyPropChange( "ReminderIndicatorVisibility" );
			}
		}

		private TimelineViewRecurrenceIndicatorVisibility recurrenceIndicatorVisibility = TimelineViewRecurrenceIndicatorVisibility.Right;

		/// <summary>Where the recurrence icon shows.</summary>
		public TimelineViewRecurrenceIndicatorVisibility RecurrenceIndicatorVisibility
		{
			get { return this.recurrenceIndicatorVisibility; }
			set
			{
				if ( object.Equals( value, this.recurrenceIndicatorVisibility ) )
					return;
				this.recurrenceIndicatorVisibility = value;
				this.NotifyPropChange( "RecurrenceIndicatorVisibility" );
			}
		}

		private bool displaySubject = true;

		/// <summary>Whether the subject shows.</summary>
		public bool DisplaySubject
		{
			get { return this.displaySubject; }
			set
			{
				if ( object.Equals( value, this.displaySubject ) )
					return;
				this.displaySubject = value;
				this.NotifyPropChange( "DisplaySubject" );
			}
		}

		private bool displayLocation = true;

		/// <summary>Whether the location shows.</summary>
		public bool DisplayLocation
		{
			get { return this.displayLocation; }
			set
			{
				if ( object.Equals( value, this.displayLocation ) )
					return;
				this.displayLocation = value;
				this.NotifyPropChange( "DisplayLocation" );
			}
		}

		private bool displayAppearanceImage = true;

		/// <summary>Whether the appearance image shows.</summary>
		public bool DisplayAppearanceImage
		{
			get { return this.displayAppearanceImage; }
			set
			{
				if ( object.Equals( value, this.displayAppearanceImage ) )
					return;
				this.displayAppearanceImage = value;
				this.NotifyPropChange( "DisplayAppearanceImage" );
			}
		}

		private int barColorIndicatorHeight = 4;

		/// <summary>The height of the colour bar.</summary>
		public int BarColorIndicatorHeight
		{
			get { return this.barColorIndicatorHeight; }
			set
			{
				if ( object.Equals( value, this.barColorIndicatorHeight ) )
					return;
				this.barColorIndicatorHeight = value;
				this.NotifyPropChange( "BarColorIndicatorHeight" );
			}
		}

		/// <summary>Whether the subject shows.</summary>
		public bool DisplaySubjectResolved { get { return this.displaySubject; } }

		/// <summary>Whether the location shows.</summary>
		public bool DisplayLocationResolved { get { return this.displayLocation; } }

		/// <summary>Whether the appearance image shows.</summary>
		public bool DisplayAppearanceImageResolved { get { return this.displayAppearanceImage; } }

		/// <summary>The height of the colour bar.</summary>
		public int BarColorIndicatorHeightResolved { get { return Math.Max( 1, this.barColorIndicatorHeight ); } }

		/// <summary>The size of the appearance image.</summary>
		public static Size AppearanceImageSize { get { return new Size( 16, 16 ); } }

		/// <summary>The size of a continuation arrow.</summary>
		public static Size DateTimeContinuationIndicatorSize { get { return new Size( 8, 8 ); } }

		/// <summary>The size of the recurrence icon.</summary>
		public static Size RecurrenceIndicatorSize { get { return new Size( 12, 12 ); } }

		/// <summary>The size of the reminder icon.</summary>
		public static Size ReminderIndicatorSize { get { return new Size( 12, 12 ); } }

		/// <summary>Whether any setting differs from its default.</summary>
		public override bool ShouldSerialize()
		{
			AppointmentDisplaySettings d = new AppointmentDisplaySettings();
			return this.timeVisibility != d.timeVisibility || this.barColorIndicatorVisibility != d.barColorIndicatorVisibility ||
				this.dateTimeContinuationIndicatorVisibility != d.dateTimeContinuationIndicatorVisibility ||
				this.reminderIndicatorVisibility != d.reminderIndicatorVisibility || this.recurrenceIndicatorVisibility != d.recurrenceIndicatorVisibility ||
				this.displaySubject != d.displaySubject || this.displayLocation != d.displayLocation ||
				this.displayAppearanceImage != d.displayAppearanceImage || this.barColorIndicatorHeight != d.barColorIndicatorHeight || base.ShouldSerialize();
		}

		/// <summary>Puts every setting back to its default.</summary>
		public override void Reset()
		{
			AppointmentDisplaySettings d = new AppointmentDisplaySettings();
			this.timeVisibility = d.timeVisibility;
			this.barColorIndicatorVisibility = d.barColorIndicatorVisibility;
			this.dateTimeContinuationIndicatorVisibility = d.dateTimeContinuationIndicatorVisibility;
			this.reminderIndicatorVisibility = d.reminderIndicatorVisibility;
			this.recurrenceIndicatorVisibility = d.recurrenceIndicatorVisibility;
			this.displaySubject = d.displaySubject;
			this.displayLocation = d.displayLocation;
			this.displayAppearanceImage = d.displayAppearanceImage;
			this.barColorIndicatorHeight = d.barColorIndicatorHeight;
			base.Reset();
			this.NotifyPropChange( "Reset" );
		}
	}
}
