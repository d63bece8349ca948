// Stand-in for the missing rest of the control library: arguments of the event raised when a week object is made.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Arguments of the event raised when a week object is made.</summary>
	public class InitializeWeekEventArgs : System.EventArgs
	{
		private Week mWeek;

		/// <summary>Creates the arguments.</summary>
		public InitializeWeekEventArgs( Week week )
		{
			this.mWeek = week;
		}

		/// <summary>The Week.</summary>
		public Week Week
		{
			get { return this.mWeek; }
			set { this.mWeek = value; }
		}
	}
}
