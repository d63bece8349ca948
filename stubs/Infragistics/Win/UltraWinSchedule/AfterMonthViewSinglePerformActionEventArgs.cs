// Stand-in for the missing rest of the control library: the data of the single-month view's AfterPerformAction event.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The data of the single-month view's AfterPerformAction event: the action.</summary>
	public class AfterMonthViewSinglePerformActionEventArgs : System.EventArgs
	{
		private UltraMonthViewSingleAction action;

		/// <summary>Creates the data for an action.</summary>
		public AfterMonthViewSinglePerformActionEventArgs(UltraMonthViewSingleAction action)
		{
			this.action = action;
		}

		/// <summary>The action.</summary>
		public UltraMonthViewSingleAction Action { get { return this.action; } }
	}
}
