// Stand-in for the missing rest of the control library: handles a click on a link of a formatted link label.
namespace Infragistics.Win.FormattedLinkLabel
{
	/// <summary>Handles a click on a link.</summary>
	public delegate void LinkClickedEventHandler(object sender, LinkClickedEventArgs e);
}
