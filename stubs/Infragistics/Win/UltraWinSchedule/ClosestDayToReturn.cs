// Stand-in for the missing rest of the control library: which selectable day GetClosestSelectableDate looks for (flags).
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Which selectable day GetClosestSelectableDate looks for (flags).</summary>
	[System.Flags]
	public enum ClosestDayToReturn
	{
		/// <summary>The day itself.</summary>
		CurrentDay = 1,
		/// <summary>A day after.</summary>
		After = 2,
		/// <summary>A day before.</summary>
		Before = 4,
		/// <summary>The nearest day before or after.</summary>
		BeforeOrAfter = After | Before,
		/// <summary>The day itself or a day after.</summary>
		OnOrAfter = CurrentDay | After,
		/// <summary>The day itself or a day before.</summary>
		OnOrBefore = CurrentDay | Before,
		/// <summary>Same as After.</summary>
		Next = After,
		/// <summary>Same as Before.</summary>
		Previous = Before,
	}
}
