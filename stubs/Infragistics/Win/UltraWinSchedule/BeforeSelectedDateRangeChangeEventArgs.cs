// Stand-in for the missing rest of the control library: arguments of the event raised before the selected dates change.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Arguments of the event raised before the selected dates change.</summary>
	public class BeforeSelectedDateRangeChangeEventArgs : System.ComponentModel.CancelEventArgs
	{
		private SelectedDateRanges mNewSelectedDateRanges;

		/// <summary>Creates the arguments.</summary>
		public BeforeSelectedDateRangeChangeEventArgs( SelectedDateRanges newSelectedDateRanges )
		{
			this.mNewSelectedDateRanges = newSelectedDateRanges;
		}

		/// <summary>The NewSelectedDateRanges.</summary>
		public SelectedDateRanges NewSelectedDateRanges
		{
			get { return this.mNewSelectedDateRanges; }
			set { this.mNewSelectedDateRanges = value; }
		}
	}
}
