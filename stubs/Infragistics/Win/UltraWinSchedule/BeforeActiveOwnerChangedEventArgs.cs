// Stand-in for the missing rest of the control library: arguments of the event raised before the day view changes its active owner.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Arguments of the event raised before the day view changes its active owner.</summary>
	public class BeforeActiveOwnerChangedEventArgs : System.ComponentModel.CancelEventArgs
	{
		private Owner mNewActiveOwner;

		/// <summary>Creates the arguments.</summary>
		public BeforeActiveOwnerChangedEventArgs(Owner newActiveOwner)
		{
			this.mNewActiveOwner = newActiveOwner;
		}

		/// <summary>The NewActiveOwner.</summary>
		public Owner NewActiveOwner
		{
			get { return this.mNewActiveOwner; }
			set { this.mNewActiveOwner = value; }
		}

		/// <summary>Whether the selected activities are cleared when the active owner changes.</summary>
		public bool ClearSelectedActivities { get; set; } = true;
	}
}
