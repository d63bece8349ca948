// Stand-in for the missing rest of the control library: the reminder of an appointment.
using System;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The reminder of an appointment: whether it is on, and how long before the start it goes off.</summary>
	[Serializable]
	public class Reminder : SubObjectBase
	{
		private Appointment appointment;
		private bool enabled;
		private int displayInterval = 15;
		private DisplayIntervalUnits displayIntervalUnits = DisplayIntervalUnits.Minutes;
		private string dialogText = string.Empty;
		private DateTime snoozeTime = DateTime.MinValue;

		/// <summary>Creates a reminder.</summary>
		public Reminder()
		{
		}

		internal Reminder( Appointment appointment )
		{
			this.appointment = appointment;
		}

		/// <summary>The appointment this reminder belongs to.</summary>
		public Appointment Appointment
		{
			get { return this.appointment; }
		}

		/// <summary>Whether the reminder is on.</summary>
		public bool Enabled
		{
			get { return this.enabled; }
			set { if ( this.enabled != value ) { this.enabled = value; this.NotifyPropChange( PropertyIds.Reminder ); } }
		}

		/// <summary>How many units before the start the reminder goes off.</summary>
		public int DisplayInterval
		{
			get { return this.displayInterval; }
			set
			{
				if ( value < 0 )
					throw new ArgumentOutOfRangeException( "DisplayInterval" );
				if ( this.displayInterval != value ) { this.displayInterval = value; this.NotifyPropChange( PropertyIds.Reminder ); }
			}
		}

		/// <summary>The units of DisplayInterval.</summary>
		public DisplayIntervalUnits DisplayIntervalUnits
		{
			get { return this.displayIntervalUnits; }
			set { if ( this.displayIntervalUnits != value ) { this.displayIntervalUnits = value; this.NotifyPropChange( PropertyIds.Reminder ); } }
		}

		/// <summary>Text shown when the reminder goes off.</summary>
		public string DialogText
		{
			get { return this.dialogText; }
			set { this.dialogText = value == null ? string.Empty : value; }
		}

		/// <summary>Until when the reminder was put off (DateTime.MinValue: not put off).</summary>
		public DateTime SnoozeTime
		{
			get { return this.snoozeTime; }
			set { this.snoozeTime = value; }
		}

		/// <summary>How long before the start the reminder goes off.</summary>
		public TimeSpan Interval
		{
			get
			{
				switch ( this.displayIntervalUnits )
				{
					case DisplayIntervalUnits.Hours: return TimeSpan.FromHours( this.displayInterval );
					case DisplayIntervalUnits.Days: return TimeSpan.FromDays( this.displayInterval );
					case DisplayIntervalUnits.Weeks: return TimeSpan.FromDays( 7 * this.displayInterval );
					case DisplayIntervalUnits.Months: return TimeSpan.FromDays( 30 * this.displayInterval );
					default: return TimeSpan.FromMinutes( this.displayInterval );
				}
			}
		}

		/// <summary>Returns e.g. "15 Minutes".</summary>
		public override string ToString()
		{
			return this.displayInterval + " " + this.displayIntervalUnits;
		}
	}
}
