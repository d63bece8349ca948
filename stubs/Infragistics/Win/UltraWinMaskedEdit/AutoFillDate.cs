// Stand-in for the missing rest of the control library: how a masked date editor completes a partly typed date.
namespace Infragistics.Win.UltraWinMaskedEdit
{
	/// <summary>How a partly typed date is completed.</summary>
	public enum AutoFillDate
	{
		/// <summary>Not completed.</summary>
		None,
		/// <summary>The year is filled in.</summary>
		Year,
		/// <summary>The month and year are filled in.</summary>
		MonthAndYear,
	}
}
