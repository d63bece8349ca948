// Stand-in for the missing rest of the control library: how groups are drawn.
namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>how groups are drawn.</summary>
	public enum GroupStyle { Default, SmallImages, LargeImages, ControlContainer, Office2007, Office }
}
