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

		/// <summary>Creates the elements of the editor's buttons in the rectangle and takes their room from it; the editors here keep no
		/// editor buttons of their own (a control's drop-down or spin buttons are its own elements), so none are made.</summary>
		protected virtual System.Collections.ICollection CreateButtonElements(ref System.Drawing.Rectangle rect, bool includeEditElements,
			EmbeddableElementDisplayStyle displayStyle, System.Drawing.Rectangle availableRect, UIElementsCollection existingElements)
		{
			return null;
		}

		/// <summary>The pen (ink) input provider of the owner's control, or null (none is used).</summary>
		protected IInkProvider InkProvider { get { return null; } }
	}
}
