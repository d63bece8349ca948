// Stand-in for the missing rest of the control library: whether a formatted text is, contains or lacks a link.
namespace Infragistics.Win.Misc
{
	/// <summary>Whether a formatted text is, contains or lacks a link.</summary>
	public enum FormattedTextLinkStatus
	{
		/// <summary>No link.</summary>
		NoLink,
		/// <summary>The whole text is a link.</summary>
		Link,
		/// <summary>The text contains a link.</summary>
		DecoratedLink,
	}
}
