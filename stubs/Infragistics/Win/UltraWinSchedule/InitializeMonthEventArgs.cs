// Stand-in for the missing rest of the control library: arguments of the event raised when a month object is made.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Arguments of the event raised when a month object is made.</summary>
	public class InitializeMonthEventArgs : System.EventArgs
	{
		private Month mMonth;

		/// <summary>Creates the arguments.</summary>
		public InitializeMonthEventArgs( Month month )
		{
			this.mMonth = month;
		}

		/// <summary>The Month.</summary>
		public Month Month
		{
			get { return this.mMonth; }
			set { this.mMonth = value; }
		}
	}
}
