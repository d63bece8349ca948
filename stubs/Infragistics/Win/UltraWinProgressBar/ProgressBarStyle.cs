// Stand-in for the missing rest of the control library: how a progress bar shows its progress.
namespace Infragistics.Win.UltraWinProgressBar
{
	/// <summary>How a progress bar shows its progress.</summary>
	public enum ProgressBarStyle
	{
		/// <summary>The default look (segments).</summary>
		Default,
		/// <summary>One continuous bar.</summary>
		Continuous,
		/// <summary>Segments.</summary>
		Segmented
	}
}
