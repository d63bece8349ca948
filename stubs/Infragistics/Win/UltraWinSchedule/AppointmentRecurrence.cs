// Stand-in for the missing rest of the control library: the recurrence of a recurring appointment (pattern, range, occurrences, variances).
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The recurrence of a recurring appointment; the pattern, range, occurrences and variances are
	/// those of its base <see cref="DateRecurrence"/>.
	/// </summary>
	[Serializable]
	public class AppointmentRecurrence : DateRecurrence
	{
	}
}
