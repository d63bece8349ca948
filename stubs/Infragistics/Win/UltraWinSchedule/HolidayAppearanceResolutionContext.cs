// Stand-in for the missing rest of the control library: which part of a holiday element an appearance is resolved for.

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Which part of a holiday element an appearance is resolved for.</summary>
	public enum HolidayAppearanceResolutionContext
	{
		/// <summary>Holiday.</summary>
		Holiday,
		/// <summary>Name.</summary>
		Name,
		/// <summary>DateStart.</summary>
		DateStart,
		/// <summary>DateEnd.</summary>
		DateEnd,
	}
}
