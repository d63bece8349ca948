// Stand-in for the missing rest of the control library: which text of a desktop alert window holds a link.
namespace Infragistics.Win.Misc
{
	/// <summary>Which text of a desktop alert window a link is in.</summary>
	public enum DesktopAlertLinkType
	{
		/// <summary>The caption.</summary>
		Caption,
		/// <summary>The text.</summary>
		Text,
		/// <summary>The footer.</summary>
		Footer,
	}
}
