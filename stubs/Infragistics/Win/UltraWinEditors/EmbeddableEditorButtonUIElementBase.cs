// Stand-in for the missing rest of the control library: base of embeddable editor elements that can show editor buttons beside their edit area.
namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>Base of embeddable editor elements that can show editor buttons beside their edit area.</summary>
	public abstract class EmbeddableEditorButtonUIElementBase : EmbeddableUIElementBase
	{
		/// <summary>Creates the element and initializes what it shows.</summary>
		protected EmbeddableEditorButtonUIElementBase(UIElement parentElement, EmbeddableEditorOwnerBase owner, EmbeddableEditorBase editor, object ownerContext,
			bool includeEditElements, bool reserveSpaceForEditElements, bool drawOuterBorders, bool isToolTip)
			: base(parentElement, owner, editor, ownerContext)
		{
			this.Initialize(owner, editor, ownerContext, includeEditElements, reserveSpaceForEditElements, drawOuterBorders, isToolTip);
		}
	}
}
