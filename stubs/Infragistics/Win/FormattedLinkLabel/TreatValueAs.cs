// Stand-in for the missing rest of the control library: how the value of a formatted link label is read.
namespace Infragistics.Win.FormattedLinkLabel
{
	/// <summary>How the value of a formatted link label is read.</summary>
	public enum TreatValueAs
	{
		/// <summary>Automatically.</summary>
		Auto,
		/// <summary>As formatted text (markup).</summary>
		FormattedText,
		/// <summary>As a URL.</summary>
		URL,
	}
}
