// Stand-in for the missing rest of the control library: where a group header sits in the row layout.
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>Where a group header sits in the row layout.</summary>
	partial class GroupHeader
	{
		/// <summary>The group the header's group sits in: the parent group in the row layout, else the band.</summary>
		Infragistics.Win.Layout.ILayoutGroup Infragistics.Win.Layout.ILayoutChildItem.ParentGroup
		{
			get
			{
				UltraGridGroup parent = null != this.Group && null != this.Group.RowLayoutGroupInfo ? this.Group.RowLayoutGroupInfo.Group : null;
				if ( null != parent && parent != this.Group )
					return parent;
				return this.Band;
			}
		}
	}
}
