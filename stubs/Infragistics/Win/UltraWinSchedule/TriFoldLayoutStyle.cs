// Stand-in for the missing rest of the control library: how the three sections of a tri-fold page are arranged.
namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>How the three sections of a tri-fold page are arranged.</summary>
	public enum TriFoldLayoutStyle
	{
		/// <summary>Side by side.</summary>
		Vertical,
		/// <summary>One above the other.</summary>
		Horizontal
	}
}
