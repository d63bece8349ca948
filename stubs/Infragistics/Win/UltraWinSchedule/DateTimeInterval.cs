// Stand-in for the missing rest of the control library: the base of a timeline's time interval (the span each column of a timeline covers).
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The base of a timeline's time interval.</summary>
	[Serializable]
	public abstract class DateTimeInterval
	{
		/// <summary>Whether the interval honours the calendar's logical day.</summary>
		public virtual bool SupportsLogicalDay { get { return true; } }

		/// <summary>The span of one interval.</summary>
		public abstract TimeSpan NormalSpan { get; }

		/// <summary>A copy of the interval.</summary>
		public abstract DateTimeInterval Clone();
	}
}
