// Stand-in for the missing rest of the control library: the main element of the tree.
namespace Infragistics.Win.UltraWinTree
{
	/// <summary>The main element of the tree; the tree draws its node rows itself, so a dirty element repaints the tree.</summary>
	public class UltraTreeUIElement : ControlUIElementBase
	{
		/// <summary>Creates the main element of a tree.</summary>
		public UltraTreeUIElement(UltraTree tree) : base(tree) { }

		/// <summary>Marks the element for a new layout and repaints the tree when asked.</summary>
		public override void DirtyChildElements(bool invalidate)
		{
			base.DirtyChildElements(false);
			if (invalidate && this.Control != null)
				this.Control.Invalidate();
		}
	}
}
