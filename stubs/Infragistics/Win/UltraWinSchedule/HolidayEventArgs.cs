// Stand-in for the missing rest of the control library: arguments of a holiday event.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Arguments of a holiday event.</summary>
	public class HolidayEventArgs : System.EventArgs
	{
		private Holiday mHoliday;

		/// <summary>Creates the arguments.</summary>
		public HolidayEventArgs( Holiday holiday )
		{
			this.mHoliday = holiday;
		}

		/// <summary>The Holiday.</summary>
		public Holiday Holiday
		{
			get { return this.mHoliday; }
			set { this.mHoliday = value; }
		}
	}
}
