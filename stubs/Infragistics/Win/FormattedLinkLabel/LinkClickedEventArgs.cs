// Stand-in for the missing rest of the control library: event data of a click on a link of a formatted link label.
using System;

namespace Infragistics.Win.FormattedLinkLabel
{
	/// <summary>Event data of a click on a link; clearing <see cref="OpenLink"/> keeps the link from being opened.</summary>
	public class LinkClickedEventArgs : EventArgs
	{
		/// <summary>Creates the event data.</summary>
		public LinkClickedEventArgs(string linkRef, string linkText)
		{
			this.LinkRef = linkRef;
			this.LinkText = linkText;
			this.OpenLink = true;
		}

		/// <summary>Gets the link's target (its href).</summary>
		public string LinkRef { get; private set; }

		/// <summary>Gets the link's text.</summary>
		public string LinkText { get; private set; }

		/// <summary>Gets or sets whether the link is opened after the event.</summary>
		public bool OpenLink { get; set; }
	}
}
