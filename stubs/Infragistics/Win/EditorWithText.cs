// Stand-in for the missing rest of the control library: the embeddable text editor that shows an owner's value as text.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>
	/// The embeddable text editor: shows the owner's value as text in the owner's element.
	/// </summary>
	public class EditorWithText : EmbeddableEditorBase
	{
		/// <summary>Creates the editor.</summary>
		public EditorWithText()
		{
		}

		/// <summary>Creates the editor with a default owner.</summary>
		public EditorWithText( EmbeddableEditorOwnerBase defaultOwner ) : base( defaultOwner )
		{
		}

		/// <summary>A copy of the editor for another owner.</summary>
		public override EmbeddableEditorBase Clone( EmbeddableEditorOwnerBase defaultOwner )
		{
			EmbeddableEditorBase copy = (EmbeddableEditorBase)Activator.CreateInstance( this.GetType(), true );
			copy.DefaultOwner = defaultOwner;
			return copy;
		}

		/// <summary>The element type the editor shows values with.</summary>
		public override Type GetEmbeddableElementType()
		{
			return typeof( TextValueUIElement );
		}

		/// <summary>The element that shows the owner's value; reuses the previous element when it fits.</summary>
		public override EmbeddableUIElementBase GetEmbeddableElement( UIElement parentElement, EmbeddableEditorOwnerBase owner, object ownerContext,
			bool includeEditElements, bool reserveSpaceForEditElements, bool drawOuterBorders, bool isToolTip, EmbeddableUIElementBase previousElement )
		{
			TextValueUIElement element = previousElement as TextValueUIElement;
			if ( element != null && element.Owner == owner && element.Editor == this && object.Equals( element.OwnerContext, ownerContext ) )
				return element;
			return new TextValueUIElement( parentElement, owner, this, ownerContext );
		}

		/// <summary>Applies the character casing of the owner's text box to the text (upper or lower case when its control asks for it).</summary>
		internal static void ApplyCharacterCasing( EmbeddableUIElementBase element, ref string text )
		{
			TextBox box = element != null && element.Owner != null ? element.Owner.GetControl( element.OwnerContext ) as TextBox : null;
			if ( box == null || text == null )
				return;
			if ( box.CharacterCasing == CharacterCasing.Upper )
				text = text.ToUpper();
			else if ( box.CharacterCasing == CharacterCasing.Lower )
				text = text.ToLower();
		}

		/// <summary>Grows a size by the extra border the display style draws (a pixel each side in the Vista style).</summary>
		internal static void ExpandForDisplayStyle( EmbeddableElementDisplayStyle displayStyle, ref Size size )
		{
			if ( displayStyle == EmbeddableElementDisplayStyle.WindowsVista )
			{
				size.Width += 2;
				size.Height += 2;
			}
		}

		/// <summary>The text the editor shows for a value.</summary>
		protected internal virtual string GetDisplayText( object value )
		{
			return value == null || value is DBNull ? string.Empty : Convert.ToString( value );
		}

		/// <summary>Called when the mouse wheel turns over the edit text box; the editor shows no text box of its own.</summary>
		protected virtual void OnTextBoxMouseWheel( MouseEventArgs e )
		{
		}

		/// <summary>The element that draws the owner's value as text.</summary>
		protected class TextValueUIElement : EmbeddableUIElementBase
		{
			/// <summary>Creates the element of the owner's value.</summary>
			public TextValueUIElement( UIElement parentElement, EmbeddableEditorOwnerBase owner, EmbeddableEditorBase editor, object ownerContext )
				: base( parentElement, owner, editor, ownerContext )
			{
			}

			/// <summary>Draws the value's text.</summary>
			protected override void DrawForeground( ref UIElementDrawParams drawParams )
			{
				EditorWithText editor = this.Editor as EditorWithText;
				object value = this.Owner != null ? this.Owner.GetValue( this.OwnerContext ) : null;
				string text = editor != null ? editor.GetDisplayText( value ) : Convert.ToString( value );
				drawParams.DrawString( this.RectInsideBorders, text, false, false );
			}
		}
	}
}
