// Stand-in for the missing rest of the control library: what an item of the row layout gives.
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>What an item of the row layout gives: where it sits.</summary>
	partial interface IProvideRowLayoutColumnInfo
	{
		/// <summary>Where the item sits in the row layout.</summary>
		RowLayoutColumnInfo RowLayoutColumnInfo { get; }
	}
}
