// Stand-in for the missing rest of the control library: arguments of a cancelable holiday event.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Arguments of a cancelable holiday event.</summary>
	public class CancelableHolidayEventArgs : System.ComponentModel.CancelEventArgs
	{
		private Holiday mHoliday;

		/// <summary>Creates the arguments.</summary>
		public CancelableHolidayEventArgs( Holiday holiday )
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
