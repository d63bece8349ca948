// Stand-in for the missing rest of the control library: how formatted text is smoothed.
namespace Infragistics.Win.FormattedLinkLabel
{
	/// <summary>How formatted text is smoothed.</summary>
	public enum TextSmoothingMode
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>System default.</summary>
		SystemDefault,
		/// <summary>Anti-aliased.</summary>
		AntiAlias,
		/// <summary>Anti-aliased.</summary>
		AntiAliased,
		/// <summary>ClearType.</summary>
		ClearType,
		/// <summary>The best fit.</summary>
		BestFit,
	}
}
