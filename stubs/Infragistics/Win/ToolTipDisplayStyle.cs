// Stand-in for the missing rest of the control library: how a tooltip looks.
namespace Infragistics.Win
{
	/// <summary>How a tooltip looks.</summary>
	public enum ToolTipDisplayStyle
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>Standard.</summary>
		Standard,
		/// <summary>Office style.</summary>
		Office,
		/// <summary>Office 2007 style.</summary>
		Office2007,
		/// <summary>Balloon.</summary>
		BalloonTip,
	}
}
