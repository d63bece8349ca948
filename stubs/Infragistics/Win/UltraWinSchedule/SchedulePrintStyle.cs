// Stand-in for the missing rest of the control library: the layouts a schedule print document prints in.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>The layout a schedule print document prints in.</summary>
	public enum SchedulePrintStyle
	{
		/// <summary>A page a day.</summary>
		Daily,
		/// <summary>A page a week.</summary>
		Weekly,
		/// <summary>A page a month.</summary>
		Monthly,
		/// <summary>Three sections on a page, each a view.</summary>
		TriFold,
		/// <summary>The appointments listed with their details.</summary>
		DetailsList,
		/// <summary>The appointments listed with their details.</summary>
		EventListing,
		/// <summary>A memo a appointment.</summary>
		Memo,
		/// <summary>A memo a appointment.</summary>
		EventListingMemo,
		/// <summary>A page a year.</summary>
		Yearly,
		/// <summary>A timeline.</summary>
		Timeline
	}
}
