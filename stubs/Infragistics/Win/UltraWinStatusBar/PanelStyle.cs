// Stand-in for the missing rest of the control library: what a status bar panel shows.
namespace Infragistics.Win.UltraWinStatusBar
{
	/// <summary>What a status bar panel shows.</summary>
	public enum PanelStyle
	{
		/// <summary>Default (text).</summary>
		Default,
		/// <summary>Text.</summary>
		Text,
		/// <summary>A control.</summary>
		Control,
		/// <summary>The date.</summary>
		Date,
		/// <summary>The time.</summary>
		Time,
	}
}
