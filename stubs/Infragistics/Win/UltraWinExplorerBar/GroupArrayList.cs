// Stand-in for the missing rest of the control library: a list of explorer bar groups.
using System.Collections;

namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>A list of groups (the groups shown, or those that may be activated).</summary>
	public class GroupArrayList : ArrayList
	{
		/// <summary>The group at a position.</summary>
		public new UltraExplorerBarGroup this[int index] { get { return (UltraExplorerBarGroup)base[index]; } set { base[index] = value; } }
	}
}
