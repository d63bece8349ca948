// Stand-in for the missing rest of the control library: the embeddable masked text editor: shows and edits an owner's value as text with a mask.
using System;

namespace Infragistics.Win
{
	/// <summary>
	/// The embeddable masked text editor: shows and edits an owner's value as text with a mask.
	/// </summary>
	public class EditorWithMask : EditorWithText
	{
		/// <summary>Creates the editor.</summary>
		public EditorWithMask()
		{
		}

		/// <summary>Creates the editor with a default owner.</summary>
		public EditorWithMask( EmbeddableEditorOwnerBase defaultOwner ) : base( defaultOwner )
		{
		}
	}
}
