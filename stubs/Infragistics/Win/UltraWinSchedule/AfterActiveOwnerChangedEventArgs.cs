// Stand-in for the missing rest of the control library: arguments of the event raised after the day view changed its active owner.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Arguments of the event raised after the day view changed its active owner.</summary>
	public class AfterActiveOwnerChangedEventArgs : EventArgs
	{
		private Owner mNewActiveOwner;

		/// <summary>Creates the arguments.</summary>
		public AfterActiveOwnerChangedEventArgs(Owner newActiveOwner)
		{
			this.mNewActiveOwner = newActiveOwner;
		}

		/// <summary>The NewActiveOwner.</summary>
		public Owner NewActiveOwner
		{
			get { return this.mNewActiveOwner; }
		}
	}
}
