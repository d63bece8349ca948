// Stand-in for the missing rest of the control library: arguments of the event raised before the selected notes change.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Arguments of the event raised before the selected notes change.</summary>
	public class BeforeSelectedNotesEventArgs : System.ComponentModel.CancelEventArgs
	{
		private SelectedNotesCollection mNewSelectedNotes;

		/// <summary>Creates the arguments.</summary>
		public BeforeSelectedNotesEventArgs( SelectedNotesCollection newSelectedNotes )
		{
			this.mNewSelectedNotes = newSelectedNotes;
		}

		/// <summary>The NewSelectedNotes.</summary>
		public SelectedNotesCollection NewSelectedNotes
		{
			get { return this.mNewSelectedNotes; }
			set { this.mNewSelectedNotes = value; }
		}
	}
}
