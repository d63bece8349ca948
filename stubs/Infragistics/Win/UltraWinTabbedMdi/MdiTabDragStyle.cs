// Stand-in for the missing rest of the control library: how MDI tabs may be dragged.
namespace Infragistics.Win.UltraWinTabbedMdi
{
	/// <summary>How MDI tabs may be dragged.</summary>
	public enum MdiTabDragStyle { Default, None, WithinGroups, WithinAndAcrossGroups }
}
