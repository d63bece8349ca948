// Stand-in for the missing rest of the control library: the small button of a group whose header does not fit in the navigation pane.
namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>The small button of a group whose header does not fit in the navigation pane; a click selects the group.</summary>
	public class NavigationOverflowButtonUIElement : UIElement
	{
		/// <summary>Creates the button of a group.</summary>
		public NavigationOverflowButtonUIElement(UIElement parent, UltraExplorerBarGroup group) : base(parent) { this.PrimaryContext = group; }

		/// <summary>The group.</summary>
		public UltraExplorerBarGroup Group { get { return this.PrimaryContext as UltraExplorerBarGroup; } }

		/// <summary>Selects the group.</summary>
		protected override void OnClick()
		{
			if (this.Group != null)
				this.Group.Selected = true;
		}
	}
}
