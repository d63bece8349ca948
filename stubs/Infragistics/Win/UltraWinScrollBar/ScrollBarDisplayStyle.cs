// Stand-in for the missing rest of the control library: when scroll bars are shown.
namespace Infragistics.Win.UltraWinScrollBar
{
	/// <summary>When scroll bars are shown.</summary>
	public enum ScrollBarDisplayStyle
	{
		/// <summary>When needed.</summary>
		Automatic,
		/// <summary>Always.</summary>
		Always,
		/// <summary>Never.</summary>
		Never,
	}
}
