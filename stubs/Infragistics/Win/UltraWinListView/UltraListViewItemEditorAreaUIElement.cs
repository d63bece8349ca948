// Stand-in for the missing rest of the control library: the element covering a list view item's text.
namespace Infragistics.Win.UltraWinListView
{
	/// <summary>The element covering an item's text; its context is the item.</summary>
	public class UltraListViewItemEditorAreaUIElement : UIElement
	{
		private readonly UltraListViewItem item;

		/// <summary>Creates the element for an item.</summary>
		public UltraListViewItemEditorAreaUIElement(UIElement parent, UltraListViewItem item) : base(parent)
		{
			this.item = item;
		}

		/// <summary>Gets the item.</summary>
		public UltraListViewItem Item { get { return this.item; } }

		/// <summary>Returns the item for its type.</summary>
		public override object GetContext(System.Type type, bool checkParentElementContexts)
		{
			if (type == typeof(UltraListViewItem))
				return this.item;
			return base.GetContext(type, checkParentElementContexts);
		}
	}
}
