// Stand-in for the missing rest of the control library: arguments of the event raised before the selected holidays change.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Arguments of the event raised before the selected holidays change.</summary>
	public class BeforeSelectedHolidaysEventArgs : System.ComponentModel.CancelEventArgs
	{
		private SelectedHolidaysCollection mNewSelectedHolidays;

		/// <summary>Creates the arguments.</summary>
		public BeforeSelectedHolidaysEventArgs( SelectedHolidaysCollection newSelectedHolidays )
		{
			this.mNewSelectedHolidays = newSelectedHolidays;
		}

		/// <summary>The NewSelectedHolidays.</summary>
		public SelectedHolidaysCollection NewSelectedHolidays
		{
			get { return this.mNewSelectedHolidays; }
			set { this.mNewSelectedHolidays = value; }
		}
	}
}
