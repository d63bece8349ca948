// Stand-in for the missing rest of the control library: grid enumeration AllowRowSummaries (whether the user adds summaries).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>whether the user adds summaries</summary>
	public enum AllowRowSummaries
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>True.</summary>
		True,
		/// <summary>False.</summary>
		False,
		/// <summary>BasedOnDataType.</summary>
		BasedOnDataType,
	}
}
