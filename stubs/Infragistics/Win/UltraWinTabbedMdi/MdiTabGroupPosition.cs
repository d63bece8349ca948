// Stand-in for the missing rest of the control library: a tab group's place relative to another among its siblings.
namespace Infragistics.Win.UltraWinTabbedMdi
{
	/// <summary>A tab group's place relative to another among its siblings.</summary>
	public enum MdiTabGroupPosition
	{
		/// <summary>The first sibling.</summary>
		First,
		/// <summary>The last sibling.</summary>
		Last,
		/// <summary>The next sibling.</summary>
		Next,
		/// <summary>The previous sibling.</summary>
		Previous,
	}
}
