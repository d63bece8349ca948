// Stand-in for the missing rest of the control library: arguments of the event raised when a data source row can't be made into a note.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Arguments of the event raised when a data source row can't be made into a note.</summary>
	public class NoteDataErrorEventArgs : System.EventArgs
	{
		private Note mNote;
		private string mErrorText;

		/// <summary>Creates the arguments.</summary>
		public NoteDataErrorEventArgs( Note note, string errorText )
		{
			this.mNote = note;
			this.mErrorText = errorText;
		}

		/// <summary>Creates the arguments.</summary>
		public NoteDataErrorEventArgs( Note note ) : this( note, null )
		{
		}

		/// <summary>The Note.</summary>
		public Note Note
		{
			get { return this.mNote; }
			set { this.mNote = value; }
		}

		/// <summary>The ErrorText.</summary>
		public string ErrorText
		{
			get { return this.mErrorText; }
			set { this.mErrorText = value; }
		}
	}
}
