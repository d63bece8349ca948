// Stand-in for the missing rest of the control library: the orientation of tab text.
namespace Infragistics.Win.UltraWinTabs
{
	/// <summary>The orientation of a tab's text.</summary>
	public enum TextOrientation
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>Horizontal.</summary>
		Horizontal,
		/// <summary>Vertical.</summary>
		Vertical,
	}
}
