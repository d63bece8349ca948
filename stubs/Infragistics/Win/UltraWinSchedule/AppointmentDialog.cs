// Stand-in for the missing rest of the control library: the dialog that edits an appointment (subject, location, start, end, all day, description).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The dialog that edits an appointment: subject, location, start, end, all-day flag and description.
	/// Save and Close writes the values back (a new appointment is added to the calendar info).
	/// </summary>
	public class AppointmentDialog : Form
	{
		/// <summary>Format of the times offered in the time lists.</summary>
		internal const string TimeFormatString = "t";

		private UltraCalendarInfo calendarInfo;
		private Appointment appointment;
		private bool isExistingAppointment;
		private TextBox subject = new TextBox();
		private TextBox location = new TextBox();
		private DateTimePicker start = new DateTimePicker();
		private DateTimePicker end = new DateTimePicker();
		private CheckBox allDay = new CheckBox();
		private TextBox description = new TextBox();
		private Button save = new Button();
		private Button cancel = new Button();

		/// <summary>Creates the dialog for an appointment.</summary>
		public AppointmentDialog( UltraCalendarInfo calendarInfo, Appointment appointment, bool isExistingAppointment )
		{
			this.calendarInfo = calendarInfo;
			this.appointment = appointment;
			this.isExistingAppointment = isExistingAppointment;
			this.Text = appointment.Subject.Length > 0 ? appointment.Subject + " - Appointment" : "Untitled - Appointment";
			this.ClientSize = new Size( 420, 300 );
			this.StartPosition = FormStartPosition.CenterParent;

			// Only subject, location, start, end, all-day flag and description get editors in this
			// stub; the Infragistics appointment dialog also edits other settings such as
			// reminders and recurrence.
			int y = 10;
			this.AddRow( "Subject:", this.subject, ref y );
			this.AddRow( "Location:", this.location, ref y );
			this.start.Format = DateTimePickerFormat.Custom;
			this.start.CustomFormat = "g";
			this.end.Format = DateTimePickerFormat.Custom;
			this.end.CustomFormat = "g";
			this.AddRow( "Start time:", this.start, ref y );
			this.AddRow( "End time:", this.end, ref y );
			this.allDay.Text = "All day event";
			this.AddRow( string.Empty, this.allDay, ref y );
			this.description.Multiline = true;
			this.description.Height = 80;
			this.AddRow( "Description:", this.description, ref y );

			this.save.Text = "Save && Close";
			this.save.SetBounds( 220, y + 6, 90, 24 );
			this.save.Click += new EventHandler( this.OnSave );
			this.cancel.Text = "Cancel";
			this.cancel.SetBounds( 320, y + 6, 90, 24 );
			this.cancel.Click += delegate { this.Close(); };
			this.Controls.Add( this.save );
			this.Controls.Add( this.cancel );

			this.subject.Text = appointment.Subject;
			this.location.Text = appointment.Location;
			this.start.Value = Clamp( appointment.StartDateTime );
			this.end.Value = Clamp( appointment.EndDateTime );
			this.allDay.Checked = appointment.AllDayEvent;
			this.description.Text = appointment.Description;
			this.save.Enabled = !appointment.LockedResolved;
		}

		private static DateTime Clamp( DateTime value )
		{
			if ( value < DateTimePicker.MinimumDateTime )
				return DateTimePicker.MinimumDateTime;
			if ( value > DateTimePicker.MaximumDateTime )
				return DateTimePicker.MaximumDateTime;
			return value;
		}

		private void AddRow( string label, Control control, ref int y )
		{
			if ( label.Length > 0 )
			{
				Label l = new Label();
				l.Text = label;
				l.SetBounds( 10, y + 3, 80, 20 );
				this.Controls.Add( l );
			}
			control.SetBounds( 95, y, 315, control.Height );
			this.Controls.Add( control );
			y += control.Height + 6;
		}

		/// <summary>The appointment edited.</summary>
		public Appointment Appointment
		{
			get { return this.appointment; }
		}

		/// <summary>Name of the application style set.</summary>
		public string StyleSetName { get; set; }

		/// <summary>Whether application styling is used.</summary>
		public DefaultableBoolean UseAppStyling { get; set; }

		private void OnSave( object sender, EventArgs e )
		{
			if ( this.end.Value < this.start.Value )
			{
				MessageBox.Show( this, "The end time you entered occurs before the start time.", this.Text );
				return;
			}
			ValidateAppointmentEventArgs validate = new ValidateAppointmentEventArgs( this.appointment );
			if ( this.calendarInfo != null )
				this.calendarInfo.FireValidateAppointment( validate );
			if ( validate.Cancel )
				return;

			this.appointment.Subject = this.subject.Text;
			this.appointment.Location = this.location.Text;
			this.appointment.AllDayEvent = this.allDay.Checked;
			this.appointment.StartDateTime = this.start.Value;
			this.appointment.EndDateTime = this.end.Value;
			this.appointment.Description = this.description.Text;
			if ( !this.isExistingAppointment && this.calendarInfo != null && !this.calendarInfo.Appointments.Contains( this.appointment ) )
				this.calendarInfo.Appointments.Add( this.appointment );
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>Tells the calendar info the dialog closed.</summary>
		protected override void OnFormClosed( FormClosedEventArgs e )
		{
			base.OnFormClosed( e );
			if ( this.appointment.apptDialog == this )
				this.appointment.apptDialog = null;
			if ( this.calendarInfo != null )
				this.calendarInfo.FireAfterCloseAppointmentDialog( this.appointment );
		}
	}
}
