// Stand-in for the missing rest of the control library: the extent worked out for a tab group before it is given to it.
namespace Infragistics.Win.UltraWinTabbedMdi
{
	/// <summary>The extent worked out for a tab group, kept until the extents are given to the groups.</summary>
	internal class TabGroupExtentInfo
	{
		internal TabGroupExtentInfo(MdiTabGroup tabGroup, int newExtent)
		{
			this.TabGroup = tabGroup;
			this.NewExtent = newExtent;
		}

		/// <summary>The group.</summary>
		internal MdiTabGroup TabGroup { get; private set; }

		/// <summary>The extent the group is to get.</summary>
		internal int NewExtent { get; set; }
	}
}
