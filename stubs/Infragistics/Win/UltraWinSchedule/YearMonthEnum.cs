// Stand-in for the missing rest of the control library: the YearMonthEnum enumeration of the schedule controls.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Values of YearMonthEnum.</summary>
	public enum YearMonthEnum
	{
		/// <summary>January.</summary>
		January = 1,
		/// <summary>February.</summary>
		February,
		/// <summary>March.</summary>
		March,
		/// <summary>April.</summary>
		April,
		/// <summary>May.</summary>
		May,
		/// <summary>June.</summary>
		June,
		/// <summary>July.</summary>
		July,
		/// <summary>August.</summary>
		August,
		/// <summary>September.</summary>
		September,
		/// <summary>October.</summary>
		October,
		/// <summary>November.</summary>
		November,
		/// <summary>December.</summary>
		December,
	}
}
