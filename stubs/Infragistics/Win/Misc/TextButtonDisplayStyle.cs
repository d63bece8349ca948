// Stand-in for the missing rest of the control library: how a location's text button is shown.
namespace Infragistics.Win.Misc
{
	/// <summary>How a location's text button is shown.</summary>
	public enum TextButtonDisplayStyle
	{
		/// <summary>The default (always).</summary>
		Default,
		/// <summary>Always shown.</summary>
		Always,
		/// <summary>Never shown.</summary>
		Never,
	}
}
