// Stand-in for the missing rest of the control library: an item of a calendar info that is bound to a data source row.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>An item of a calendar info bound to a data source row.</summary>
	internal interface IDataBoundItem
	{
		/// <summary>The row.</summary>
		object ListObject { get; set; }

		/// <summary>Index of the row in the bound list.</summary>
		int ListIndex { get; set; }

		/// <summary>Marks the item's row as needing to be written again.</summary>
		void DirtyItem( UltraCalendarInfo calendarInfo, bool notify );
	}
}
