// Stand-in for the missing rest of the control library: arguments of the CalendarInfoChanged event.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Arguments of the CalendarInfoChanged event.</summary>
	public class CalendarInfoChangedEventArgs : System.EventArgs
	{
		private Infragistics.Shared.PropChangeInfo mPropChangeInfo;

		/// <summary>Creates the arguments.</summary>
		public CalendarInfoChangedEventArgs( Infragistics.Shared.PropChangeInfo propChangeInfo )
		{
			this.mPropChangeInfo = propChangeInfo;
		}

		/// <summary>The PropChangeInfo.</summary>
		public Infragistics.Shared.PropChangeInfo PropChangeInfo
		{
			get { return this.mPropChangeInfo; }
			set { this.mPropChangeInfo = value; }
		}
	}
}
