// Stand-in for the missing rest of the control library: the data of the week view's BeforePerformAction event.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The data of the event raised before the week view performs an action.</summary>
	public class BeforeWeekViewPerformActionEventArgs : System.ComponentModel.CancelEventArgs
	{
		private WeekView.UltraWeekViewAction action;

		/// <summary>Creates the data for an action.</summary>
		public BeforeWeekViewPerformActionEventArgs(WeekView.UltraWeekViewAction action)
		{
			this.action = action;
		}

		/// <summary>The action.</summary>
		public WeekView.UltraWeekViewAction Action { get { return this.action; } }
	}
}
