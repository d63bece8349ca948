// Stand-in for the missing rest of the control library: one month of the year with its custom long and short names.
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>One month of the year with the long and short names shown for it (empty for the culture's names).</summary>
	public class MonthOfYear
	{
		private readonly int month;
		private string longDescription = string.Empty;
		private string shortDescription = string.Empty;

		internal MonthOfYear( int month )
		{
			this.month = month;
		}

		/// <summary>The month number (1 to 12).</summary>
		public int Month { get { return this.month; } }

		/// <summary>The long name shown for the month; empty for the culture's name.</summary>
		public string LongDescription
		{
			get { return this.longDescription; }
			set { this.longDescription = value ?? string.Empty; }
		}

		/// <summary>The short name shown for the month; empty for the culture's name.</summary>
		public string ShortDescription
		{
			get { return this.shortDescription; }
			set { this.shortDescription = value ?? string.Empty; }
		}
	}
}
