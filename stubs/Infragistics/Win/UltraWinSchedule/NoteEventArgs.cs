// Stand-in for the missing rest of the control library: arguments of a note event.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Arguments of a note event.</summary>
	public class NoteEventArgs : System.EventArgs
	{
		private Note mNote;

		/// <summary>Creates the arguments.</summary>
		public NoteEventArgs( Note note )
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
