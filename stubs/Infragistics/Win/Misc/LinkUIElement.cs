// Stand-in for the missing rest of the control library: the element drawing a link text of a desktop alert window.
namespace Infragistics.Win.Misc
{
	/// <summary>An element showing a caption, text or footer link of a desktop alert window.</summary>
	public class LinkUIElement : UIElement
	{
		/// <summary>Creates the element for a kind of link.</summary>
		public LinkUIElement(UIElement parent, DesktopAlertLinkType linkType) : base(parent)
		{
			this.LinkType = linkType;
		}

		/// <summary>Gets which text the link is.</summary>
		public DesktopAlertLinkType LinkType { get; private set; }

		/// <summary>Matches the element by its link type.</summary>
		public override object GetContext(System.Type type, bool checkParentElementContexts)
		{
			if (type == typeof(DesktopAlertLinkType))
				return this.LinkType;
			return base.GetContext(type, checkParentElementContexts);
		}
	}
}
