// Stand-in for the missing rest of the control library: arguments of a cancelable note event.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Arguments of a cancelable note event.</summary>
	public class CancelableNoteEventArgs : System.ComponentModel.CancelEventArgs
	{
		private Note mNote;

		/// <summary>Creates the arguments.</summary>
		public CancelableNoteEventArgs( Note note )
		{
			this.mNote = note;
		}

		/// <summary>The Note.</summary>
		public Note Note
		{
			get { return this.mNote; }
			set { this.mNote = value; }
		}
	}
}
