// Stand-in for the missing rest of the control library: how the items of a value list are sorted.
namespace Infragistics.Win
{
	/// <summary>How the items of a value list are sorted.</summary>
	public enum ValueListSortStyle
	{
		/// <summary>None.</summary>
		None,
		/// <summary>Ascending.</summary>
		Ascending,
		/// <summary>Descending.</summary>
		Descending,
	}
}
