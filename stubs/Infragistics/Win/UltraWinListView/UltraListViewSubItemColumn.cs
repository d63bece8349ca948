// Stand-in for the missing rest of the control library: a list view column showing one sub-item of every item.
namespace Infragistics.Win.UltraWinListView
{
	/// <summary>A column showing one sub-item of every item.</summary>
	public class UltraListViewSubItemColumn : UltraListViewColumnBase
	{
		/// <summary>Creates a column.</summary>
		public UltraListViewSubItemColumn() : base(string.Empty) { }

		/// <summary>Creates a column with a key.</summary>
		public UltraListViewSubItemColumn(string key) : base(key) { }
	}
}
