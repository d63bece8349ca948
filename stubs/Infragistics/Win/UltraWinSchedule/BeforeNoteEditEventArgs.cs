// Stand-in for the missing rest of the control library: arguments of the event raised before the user edits a note in place.
using System;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Arguments of the event raised before the user edits a note in place.</summary>
	public class BeforeNoteEditEventArgs : System.ComponentModel.CancelEventArgs
	{
		private Note mNote;

		/// <summary>Creates the arguments.</summary>
		public BeforeNoteEditEventArgs( Note note )
		{
			this.mNote = note;
		}

		/// <summary>The Note.</summary>
		public Note Note
		{
			get { return this.mNote; }
		}
	}
}
