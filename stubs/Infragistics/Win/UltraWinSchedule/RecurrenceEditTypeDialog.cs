// Stand-in for the missing rest of the control library: the dialog that asks whether to open or delete one occurrence or the whole series.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Asks whether to open (or delete) one occurrence of a recurring appointment or the whole series.</summary>
	public class RecurrenceEditTypeDialog : Form
	{
		private RadioButton occurrence = new RadioButton();
		private RadioButton series = new RadioButton();
		private RecurrenceEditTypeDialogResult result = RecurrenceEditTypeDialogResult.Cancel;

		/// <summary>Creates the dialog for an occurrence.</summary>
		public RecurrenceEditTypeDialog( Appointment appointment, RecurrenceEditTypeDialogType dialogType )
		{
			bool delete = dialogType == RecurrenceEditTypeDialogType.Delete;
			this.Text = delete ? "Confirm Delete" : "Open Recurring Item";
			this.ClientSize = new Size( 340, 150 );
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterParent;
			this.MinimizeBox = this.MaximizeBox = false;

			Label text = new Label();
			text.Text = "\"" + appointment.Subject + "\" is a recurring appointment. Do you want to " + ( delete ? "delete" : "open" ) + " only this occurrence or the series?";
			text.SetBounds( 10, 10, 320, 40 );
			this.occurrence.Text = delete ? "Delete this occurrence" : "Open this occurrence";
			this.occurrence.SetBounds( 20, 52, 300, 20 );
			this.occurrence.Checked = true;
			this.series.Text = delete ? "Delete the series" : "Open the series";
			this.series.SetBounds( 20, 74, 300, 20 );
			Button ok = new Button();
			ok.Text = "OK";
			ok.SetBounds( 160, 110, 80, 24 );
			ok.Click += delegate
			{
				this.result = this.series.Checked ? RecurrenceEditTypeDialogResult.Series : RecurrenceEditTypeDialogResult.Occurrence;
				this.DialogResult = DialogResult.OK;
			};
			Button cancel = new Button();
			cancel.Text = "Cancel";
			cancel.SetBounds( 250, 110, 80, 24 );
			cancel.DialogResult = DialogResult.Cancel;
			this.AcceptButton = ok;
			this.CancelButton = cancel;
			this.Controls.AddRange( new Control[] { text, this.occurrence, this.series, ok, cancel } );
		}

		/// <summary>The choice made (Cancel until OK is pressed).</summary>
		public RecurrenceEditTypeDialogResult Result
		{
			get { return this.result; }
		}

		/// <summary>The window that owns the dialog.</summary>
		public new IWin32Window Owner { get; set; }

		/// <summary>Name of the application style set.</summary>
		public string StyleSetName { get; set; }

		/// <summary>Whether application styling is used.</summary>
		public DefaultableBoolean UseAppStyling { get; set; }
	}
}
