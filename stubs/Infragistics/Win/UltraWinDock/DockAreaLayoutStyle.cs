// Stand-in for the missing rest of the control library: how the dock areas share the host.
namespace Infragistics.Win.UltraWinDock
{
	/// <summary>How the dock areas share the host.</summary>
	public enum DockAreaLayoutStyle
	{
		/// <summary>The last visible docked area fills what the host leaves free.</summary>
		FillContainer,
		/// <summary>Every area keeps its size at its side; none fills.</summary>
		BandedLayout,
	}
}
