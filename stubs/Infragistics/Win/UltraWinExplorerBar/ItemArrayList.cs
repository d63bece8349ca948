// Stand-in for the missing rest of the control library: a list of explorer bar items.
using System.Collections;

namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>A list of items (the items of a group that are shown).</summary>
	public class ItemArrayList : ArrayList
	{
		/// <summary>The item at a position.</summary>
		public new UltraExplorerBarItem this[int index] { get { return (UltraExplorerBarItem)base[index]; } set { base[index] = value; } }
	}
}
