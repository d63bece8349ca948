// Stand-in for the missing rest of the control library: arguments of the event raised when a day object is made.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Arguments of the event raised when a day object is made.</summary>
	public class InitializeDayEventArgs : System.EventArgs
	{
		private Day mDay;

		/// <summary>Creates the arguments.</summary>
		public InitializeDayEventArgs( Day day )
		{
			this.mDay = day;
		}

		/// <summary>The Day.</summary>
		public Day Day
		{
			get { return this.mDay; }
			set { this.mDay = value; }
		}
	}
}
