// Stand-in for the missing rest of the control library: the base of the elements of explorer bar items.
namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>The base of the elements of items (items and separators).</summary>
	public abstract class ItemUIElementBase : UIElement
	{
		/// <summary>Creates the element of an item.</summary>
		protected ItemUIElementBase(UIElement parent, UltraExplorerBarItem item) : base(parent) { this.InitializeElement(item); }

		/// <summary>Ties the element to an item.</summary>
		internal void InitializeElement(UltraExplorerBarItem item) { this.PrimaryContext = item; }

		/// <summary>The item.</summary>
		public UltraExplorerBarItem Item { get { return this.PrimaryContext as UltraExplorerBarItem; } }
	}
}
