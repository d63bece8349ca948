// Stand-in for the missing rest of the control library: arguments of the event raised when a year object is made.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Arguments of the event raised when a year object is made.</summary>
	public class InitializeYearEventArgs : System.EventArgs
	{
		private Year mYear;

		/// <summary>Creates the arguments.</summary>
		public InitializeYearEventArgs( Year year )
		{
			this.mYear = year;
		}

		/// <summary>The Year.</summary>
		public Year Year
		{
			get { return this.mYear; }
			set { this.mYear = value; }
		}
	}
}
