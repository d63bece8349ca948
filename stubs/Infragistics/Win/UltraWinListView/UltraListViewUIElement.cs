// Stand-in for the missing rest of the control library: the main element of a list view, holding one element per shown item.
namespace Infragistics.Win.UltraWinListView
{
	/// <summary>The main element of a list view: an item element on each shown item.</summary>
	public class UltraListViewUIElement : ControlUIElementBase
	{
		private readonly UltraListView listView;

		/// <summary>Creates the element of a list view.</summary>
		public UltraListViewUIElement(UltraListView listView) : base(listView, listView)
		{
			this.listView = listView;
		}

		/// <summary>Places an element on each shown item.</summary>
		protected override void PositionChildElements()
		{
			this.ChildElements.Clear();
			this.Rect = this.listView.ClientRectangle;
			foreach (UltraListViewItem item in this.listView.Items)
			{
				System.Drawing.Rectangle bounds = item.Bounds;
				if (!bounds.IntersectsWith(this.Rect))
					continue;
				UltraListViewItemEditorAreaUIElement element = new UltraListViewItemEditorAreaUIElement(this, item);
				element.Rect = bounds;
				this.ChildElements.Add(element);
			}
		}
	}
}
