// Stand-in for the missing rest of the control library: the element of a control container editor; it draws the image of the rendering control.
using System.Drawing;

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>The element of a control container editor: it draws the image the editor renders from its rendering control.</summary>
	public class ControlContainerEmbeddableUIElement : EmbeddableEditorButtonUIElementBase
	{
		/// <summary>Creates the element.</summary>
		public ControlContainerEmbeddableUIElement(UIElement parentElement, EmbeddableEditorOwnerBase owner, EmbeddableEditorBase editor, object ownerContext,
			bool includeEditElements, bool reserveSpaceForEditElements, bool drawOuterBorders, bool isToolTip)
			: base(parentElement, owner, editor, ownerContext, includeEditElements, reserveSpaceForEditElements, drawOuterBorders, isToolTip)
		{
		}

		/// <summary>The area the editing control is placed in: inside the borders.</summary>
		internal Rectangle EditArea { get { return this.RectInsideBorders; } }

		/// <summary>Draws the rendered image of the editor's control (not while the editing control is shown).</summary>
		protected override void DrawImage(ref UIElementDrawParams drawParams)
		{
			ControlContainerEditor editor = this.Editor as ControlContainerEditor;
			Rectangle rect = this.RectInsideBorders;
			if (editor == null || this.IsInEditMode || rect.Width <= 0 || rect.Height <= 0)
				return;
			Image image = editor.GetRendererImage(rect.Size, this.Owner, this.OwnerContext, this);
			if (image != null)
				drawParams.Graphics.DrawImage(image, rect.Location);
		}
	}
}
