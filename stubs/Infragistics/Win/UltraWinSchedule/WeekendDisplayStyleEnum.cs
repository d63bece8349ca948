// Stand-in for the missing rest of the control library: how a month view shows weekend days.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>How a month view shows weekend days.</summary>
	public enum WeekendDisplayStyleEnum
	{
		/// <summary>Default.</summary>
		Default = 0,
		/// <summary>Full.</summary>
		Full,
		/// <summary>Compressed.</summary>
		Compressed,
		/// <summary>Colored.</summary>
		Colored
	}
}
