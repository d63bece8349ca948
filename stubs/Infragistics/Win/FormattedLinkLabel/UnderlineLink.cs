// Stand-in for the missing rest of the control library: when the links of a formatted link label are underlined.
namespace Infragistics.Win.FormattedLinkLabel
{
	/// <summary>When links are underlined.</summary>
	public enum UnderlineLink
	{
		/// <summary>Always underlined.</summary>
		Always,
		/// <summary>Never underlined.</summary>
		Never,
		/// <summary>Underlined while the mouse is over the link.</summary>
		WhenHovered
	}
}
