// Stand-in for the missing rest of the control library: what the views read of any activity (appointment, holiday, note).
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>What the views read of any activity: its owner and its time span.</summary>
	public interface IActivity
	{
		/// <summary>The owner of the activity.</summary>
		Owner Owner { get; }

		/// <summary>The start of the activity.</summary>
		DateTime Start { get; }

		/// <summary>The end of the activity.</summary>
		DateTime End { get; }
	}
}
