// Stand-in for the missing rest of the control library: arguments of the event raised when a note was made from a data source row.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Arguments of the event raised when a note was made from a data source row.</summary>
	public class NoteDataInitializedEventArgs : System.EventArgs
	{
		private Note mNote;
		private object mListObject;

		/// <summary>Creates the arguments.</summary>
		public NoteDataInitializedEventArgs( Note note, object listObject )
		{
			this.mNote = note;
			this.mListObject = listObject;
		}

		/// <summary>Creates the arguments.</summary>
		public NoteDataInitializedEventArgs( Note note ) : this( note, null )
		{
		}

		/// <summary>The Note.</summary>
		public Note Note
		{
			get { return this.mNote; }
			set { this.mNote = value; }
		}

		/// <summary>The ListObject.</summary>
		public object ListObject
		{
			get { return this.mListObject; }
			set { this.mListObject = value; }
		}
	}
}
