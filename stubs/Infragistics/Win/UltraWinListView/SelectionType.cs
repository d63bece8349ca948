// Stand-in for the missing rest of the control library: how many list view items can be selected.
namespace Infragistics.Win.UltraWinListView
{
	/// <summary>How many items can be selected.</summary>
	public enum SelectionType
	{
		/// <summary>Default (extended).</summary>
		Default,
		/// <summary>None.</summary>
		None,
		/// <summary>One item.</summary>
		Single,
		/// <summary>Several items.</summary>
		Extended,
	}
}
