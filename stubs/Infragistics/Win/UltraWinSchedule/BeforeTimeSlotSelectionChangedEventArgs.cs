// Stand-in for the missing rest of the control library: arguments of the event raised before the time slot selection of the day view changes.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Arguments of the event raised before the time slot selection of the day view changes.</summary>
	public class BeforeTimeSlotSelectionChangedEventArgs : System.ComponentModel.CancelEventArgs
	{
		private SelectedTimeSlotRange mCurrentSelectedTimeSlotRange;
		private SelectedTimeSlotRange mNewSelectedTimeSlotRange;

		/// <summary>Creates the arguments.</summary>
		public BeforeTimeSlotSelectionChangedEventArgs(SelectedTimeSlotRange currentSelectedTimeSlotRange, SelectedTimeSlotRange newSelectedTimeSlotRange)
		{
			this.mCurrentSelectedTimeSlotRange = currentSelectedTimeSlotRange;
			this.mNewSelectedTimeSlotRange = newSelectedTimeSlotRange;
		}

		/// <summary>The CurrentSelectedTimeSlotRange.</summary>
		public SelectedTimeSlotRange CurrentSelectedTimeSlotRange
		{
			get { return this.mCurrentSelectedTimeSlotRange; }
		}

		/// <summary>The NewSelectedTimeSlotRange.</summary>
		public SelectedTimeSlotRange NewSelectedTimeSlotRange
		{
			get { return this.mNewSelectedTimeSlotRange; }
		}
	}
}
