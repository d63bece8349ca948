// Stand-in for the missing rest of the control library: the embeddable editor that shows an owner's image value.
using System;
using System.Drawing;

namespace Infragistics.Win
{
	/// <summary>
	/// The embeddable image renderer: shows the owner's value (an image) scaled into the element.
	/// </summary>
	public class EmbeddableImageRenderer : EmbeddableEditorBase
	{
		/// <summary>Creates the renderer.</summary>
		public EmbeddableImageRenderer()
		{
		}

		/// <summary>Creates the renderer with a default owner.</summary>
		public EmbeddableImageRenderer( EmbeddableEditorOwnerBase defaultOwner ) : base( defaultOwner )
		{
		}

		/// <summary>A copy of the renderer for another owner.</summary>
		public override EmbeddableEditorBase Clone( EmbeddableEditorOwnerBase defaultOwner )
		{
			return new EmbeddableImageRenderer( defaultOwner );
		}

		/// <summary>The element type the renderer shows values with.</summary>
		public override Type GetEmbeddableElementType()
		{
			return typeof( ImageValueUIElement );
		}

		/// <summary>The element that shows the owner's image; reuses the previous element when it fits.</summary>
		public override EmbeddableUIElementBase GetEmbeddableElement( UIElement parentElement, EmbeddableEditorOwnerBase owner, object ownerContext,
			bool includeEditElements, bool reserveSpaceForEditElements, bool drawOuterBorders, bool isToolTip, EmbeddableUIElementBase previousElement )
		{
			ImageValueUIElement element = previousElement as ImageValueUIElement;
			if ( element != null && element.Owner == owner && object.Equals( element.OwnerContext, ownerContext ) )
				return element;
			return new ImageValueUIElement( parentElement, owner, this, ownerContext );
		}

		/// <summary>The element that draws the owner's image.</summary>
		protected class ImageValueUIElement : EmbeddableUIElementBase
		{
			/// <summary>Creates the element of the owner's value.</summary>
			public ImageValueUIElement( UIElement parentElement, EmbeddableEditorOwnerBase owner, EmbeddableEditorBase editor, object ownerContext )
				: base( parentElement, owner, editor, ownerContext )
			{
			}

			/// <summary>Draws the image, keeping its aspect ratio.</summary>
			protected override void DrawForeground( ref UIElementDrawParams drawParams )
			{
				Image image = this.Owner != null ? this.Owner.GetValue( this.OwnerContext ) as Image : null;
				if ( image != null )
					drawParams.DrawImage( image, this.RectInsideBorders, true, null );
			}
		}
	}
}
