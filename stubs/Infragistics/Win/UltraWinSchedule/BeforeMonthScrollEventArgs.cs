// Stand-in for the missing rest of the control library: arguments of the event raised before a month view scrolls.
using System.ComponentModel;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Arguments of the event raised before a month view scrolls to another first month; cancel to keep the months shown.</summary>
	public class BeforeMonthScrollEventArgs : CancelEventArgs
	{
		private Month newFirstMonth;

		/// <summary>Creates the arguments.</summary>
		public BeforeMonthScrollEventArgs( Month newFirstMonth )
		{
			this.newFirstMonth = newFirstMonth;
		}

		/// <summary>The month that would be shown first.</summary>
		public Month NewFirstMonth
		{
			get { return this.newFirstMonth; }
		}
	}
}
