// Stand-in for the missing rest of the control library: the element of an explorer bar item.
namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>The element of an item: its text; a click activates the item.</summary>
	public class ItemUIElement : ItemUIElementBase
	{
		/// <summary>Creates the element of an item.</summary>
		public ItemUIElement(UIElement parent, UltraExplorerBarItem item) : base(parent, item) { }

		/// <summary>Draws the item's text.</summary>
		protected override void DrawForeground(ref UIElementDrawParams drawParams)
		{
			if (this.Item != null)
				drawParams.DrawString(this.Rect, this.Item.Text, false, false);
		}

		/// <summary>Activates the item as a click on it does.</summary>
		protected override void OnClick()
		{
			UltraExplorerBarItem item = this.Item;
			if (item != null && item.ExplorerBar != null)
				item.ExplorerBar.ClickItem(item);
		}
	}
}
