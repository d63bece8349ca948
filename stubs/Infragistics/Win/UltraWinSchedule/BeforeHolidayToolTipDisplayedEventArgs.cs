// Stand-in for the missing rest of the control library: arguments of the event raised before a holiday tooltip shows.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Arguments of the event raised before a holiday tooltip shows.</summary>
	public class BeforeHolidayToolTipDisplayedEventArgs : System.ComponentModel.CancelEventArgs
	{
		private Holiday mHoliday;
		private string mToolTipText;

		/// <summary>Creates the arguments.</summary>
		public BeforeHolidayToolTipDisplayedEventArgs(Holiday holiday, string toolTipText)
		{
			this.mHoliday = holiday;
			this.mToolTipText = toolTipText;
		}

		/// <summary>The Holiday.</summary>
		public Holiday Holiday
		{
			get { return this.mHoliday; }
		}

		/// <summary>The ToolTipText.</summary>
		public string ToolTipText
		{
			get { return this.mToolTipText; }
			set { this.mToolTipText = value; }
		}

		/// <summary>Whether there is tooltip text to show.</summary>
		internal bool HasToolTipText
		{
			get { return !string.IsNullOrEmpty( this.ToolTipText ); }
		}
	}
}
