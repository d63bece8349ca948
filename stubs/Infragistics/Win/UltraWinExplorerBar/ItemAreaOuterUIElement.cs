// Stand-in for the missing rest of the control library: the outer part of a group's item area.
namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>The outer part of a group's item area, around the middle and inner parts.</summary>
	public class ItemAreaOuterUIElement : UIElement
	{
		/// <summary>Creates the element.</summary>
		public ItemAreaOuterUIElement(UIElement parent) : base(parent) { }

		/// <summary>Resolves the element's own looks (the inner parts compare theirs with them).</summary>
		internal void InternalInitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			this.InitAppearance(ref appearance, ref requestedProps);
		}
	}
}
