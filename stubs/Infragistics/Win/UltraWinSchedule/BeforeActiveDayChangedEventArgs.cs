// Stand-in for the missing rest of the control library: arguments of the event raised before the active day changes.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Arguments of the event raised before the active day changes.</summary>
	public class BeforeActiveDayChangedEventArgs : System.ComponentModel.CancelEventArgs
	{
		private Day mNewActiveDay;

		/// <summary>Creates the arguments.</summary>
		public BeforeActiveDayChangedEventArgs( Day newActiveDay )
		{
			this.mNewActiveDay = newActiveDay;
		}

		/// <summary>The NewActiveDay.</summary>
		public Day NewActiveDay
		{
			get { return this.mNewActiveDay; }
			set { this.mNewActiveDay = value; }
		}
	}
}
