// Stand-in for the missing rest of the control library: the data of the calendar look's changed event.
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The data of the calendar look's changed event: which property changed.</summary>
	public class CalendarLookChangedEventArgs : System.EventArgs
	{
		private PropChangeInfo propChangeInfo;

		/// <summary>Creates the data for a property change.</summary>
		public CalendarLookChangedEventArgs(PropChangeInfo propChangeInfo)
		{
			this.propChangeInfo = propChangeInfo;
		}

		/// <summary>The property change.</summary>
		public PropChangeInfo PropChangeInfo { get { return this.propChangeInfo; } }
	}
}
