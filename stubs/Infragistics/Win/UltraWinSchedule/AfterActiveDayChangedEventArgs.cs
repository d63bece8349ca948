// Stand-in for the missing rest of the control library: arguments of the event raised after the active day changed.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Arguments of the event raised after the active day changed.</summary>
	public class AfterActiveDayChangedEventArgs : System.EventArgs
	{
		private Day mDay;

		/// <summary>Creates the arguments.</summary>
		public AfterActiveDayChangedEventArgs( Day day )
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
