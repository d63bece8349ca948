// Stand-in for the missing rest of the control library: the data of the single-month view's BeforePerformAction event.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The data of the single-month view's BeforePerformAction event: the action (which a handler may cancel).</summary>
	public class BeforeMonthViewSinglePerformActionEventArgs : System.ComponentModel.CancelEventArgs
	{
		private UltraMonthViewSingleAction action;

		/// <summary>Creates the data for an action.</summary>
		public BeforeMonthViewSinglePerformActionEventArgs(UltraMonthViewSingleAction action)
		{
			this.action = action;
		}

		/// <summary>The action.</summary>
		public UltraMonthViewSingleAction Action { get { return this.action; } }
	}
}
