// Stand-in for the missing rest of the control library: how a status bar panel is sized.
namespace Infragistics.Win.UltraWinStatusBar
{
	/// <summary>How a status bar panel is sized.</summary>
	public enum PanelSizingMode
	{
		/// <summary>Default (fixed width).</summary>
		Default,
		/// <summary>Fixed width.</summary>
		Fixed,
		/// <summary>Sized to the content.</summary>
		Automatic,
		/// <summary>Takes the remaining width.</summary>
		Spring,
	}
}
