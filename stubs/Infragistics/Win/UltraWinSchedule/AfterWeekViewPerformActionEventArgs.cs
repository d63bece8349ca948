// Stand-in for the missing rest of the control library: the data of the week view's AfterPerformAction event.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The data of the event raised after the week view performs an action.</summary>
	public class AfterWeekViewPerformActionEventArgs : System.EventArgs
	{
		private WeekView.UltraWeekViewAction action;

		/// <summary>Creates the data for an action.</summary>
		public AfterWeekViewPerformActionEventArgs(WeekView.UltraWeekViewAction action)
		{
			this.action = action;
		}

		/// <summary>The action.</summary>
		public WeekView.UltraWeekViewAction Action { get { return this.action; } }
	}
}
